/*
 * Checks the drag tools that fade sprites. Each fact places a tool at 5,5, gives it the sound hum,
 * the stars sparkle and the target receiver for Done, then drags it with down, move and up and
 * reads alpha, sound, sorting order and Done calls. The last fact hits fat objects with the laser
 * gun.
 */
using UnityEngine;
using Xunit;

public class ToolTests
{
	/// <summary>
	/// Counts Done messages and keeps the sprite last passed, so the facts can tell whether a tool
	/// sent one.
	/// </summary>
	class Receiver : MonoBehaviour
	{
		public int calls;
		public object sent;

		void Done (tk2dSprite sprite)
		{
			calls++;
			sent = sprite;
		}
	}

	static Receiver Tool (Session s, string script, string tool, params string[] fields)
	{
		s.Do ("place " + tool + " 5 5", "add " + tool + " " + script, "set " + tool + " " + script + " sound hum",
			"set " + tool + " " + script + " stars sparkle", "set " + tool + " " + script + " targetObject receiver",
			"set " + tool + " " + script + " actionName Done");
		foreach (string field in fields)
			s.Do ("set " + tool + " " + script + " " + field);
		return GameObject.Find ("receiver").AddComponent<Receiver> ();
	}

	[Fact]
	public void FadeInToolFillsItsSpriteInsideTheBoxOnly ()
	{
		Session s = new Session ();
		Receiver r = Tool (s, "DragAlphaIN", "wand", "minX -1", "minY -1", "maxX 1", "maxY 1", "spr glow");
		// 4,4 lies outside the box from -1 to 1, so glow stays at 1 and hum stays off; the cursor
		// is hidden once the tool is held.
		s.Do ("down wand", "move 4 4", "wait 1");
		Assert.Equal (1f, Session.Alpha ("glow"));
		Assert.False (Session.Playing ("hum"));
		Assert.False (Screen.showCursor);
		s.Do ("move 0 0", "wait 1");
		// 0.155 is 1 minus the 0.845 that the fade-out tool leaves after the same second inside
		// its box.
		Assert.Equal (0.155f, Session.Alpha ("glow"), 3);
		Assert.True (Session.Playing ("hum"));
		s.Do ("wait 6");
		Assert.False (Session.Playing ("hum"));
		Assert.True (Session.Playing ("sparkle"));
		Assert.Equal (1, r.calls);
		s.Do ("up");
		Assert.True (Screen.showCursor);
	}

	[Fact]
	public void FadeInMultiFillsRoundTheRectAndEmptiesRoundTheTool ()
	{
		Session s = new Session ("place tip 2 2", "place s1 2 2", "place s4 -2 -2", "place s5 9 9");
		Receiver r = Tool (s, "DragAlphaINCMulti", "tool", "rectSpr tip", "spr1 s1", "spr4 s4", "spr5 s5", "sendObj true");
		// With tip and s1 at 2,2 and the tool moved to -2,-2, s1 fills to 0.155, s4 under the tool
		// empties to 0.845, and s5 at 9,9 is untouched. The tool draws at sorting order 20 while
		// held and 10 after release.
		s.Do ("down tool", "move -2 -2", "wait 1");
		Assert.Equal (0.155f, Session.Alpha ("s1"), 3);
		Assert.Equal (0.845f, Session.Alpha ("s4"), 3);
		Assert.Equal (1f, Session.Alpha ("s5"));
		Assert.Equal (20, GameObject.Find ("tool").renderer.sortingOrder);
		s.Do ("wait 6");
		Assert.Equal (2, r.calls);
		Assert.Null (r.sent);
		s.Do ("up");
		Assert.Equal (5f, Session.At ("tool").position.x);
		Assert.Equal (10, GameObject.Find ("tool").renderer.sortingOrder);
	}

	[Fact]
	public void FadeInMultiSendsItsFirstSpriteWhenAsked ()
	{
		Session s = new Session ("place tip 2 2", "place s1 2 2");
		Receiver r = Tool (s, "DragAlphaINCMulti", "tool", "rectSpr tip", "spr1 s1", "sendObj true");
		s.Do ("down tool", "move 0 0", "wait 7");
		Assert.Same (GameObject.Find ("s1").GetComponent<tk2dSprite> (), r.sent);
	}

	[Fact]
	public void FadeOutToolEmptiesItsSpriteOnTopAndGoesBack ()
	{
		Session s = new Session ();
		Receiver r = Tool (s, "DragAlphaDEC", "sponge", "minX -1", "minY -1", "maxX 1", "maxY 1", "spr stain");
		s.Do ("down sponge", "move 0 0", "wait 1");
		Assert.Equal (0.845f, Session.Alpha ("stain"), 3);
		Assert.Equal (20, GameObject.Find ("sponge").renderer.sortingOrder);
		Assert.Equal (200, GameObject.Find ("sparkle").renderer.sortingOrder);
		s.Do ("wait 6", "up");
		Assert.True (Session.Alpha ("stain") <= 0f);
		Assert.Equal (1, r.calls);
		Assert.Equal (5f, Session.At ("sponge").position.x);
		Assert.Equal (10, GameObject.Find ("sponge").renderer.sortingOrder);
	}

	[Fact]
	public void SoapBubblesWhileHeldAndEmptiesSpritesUnderTheRect ()
	{
		Session s = new Session ("place tip 2 2", "place s2 2 2", "place s3 -3 -3");
		Receiver r = Tool (s, "DragAlphaDECMulti", "soap", "rectSpr tip", "spr2 s2", "spr3 s3", "decreasingValue 0.1");
		s.Do ("down soap");
		Assert.True (Session.Playing ("bubbles"));
		s.Do ("move 0 0", "wait 0.2");
		// With decreasingValue 0.1, s2 at the rect tip is at 0.3 after 0.2 seconds, while s3 away
		// from it keeps 1.
		Assert.Equal (0.3f, Session.Alpha ("s2"), 3);
		Assert.Equal (1f, Session.Alpha ("s3"));
		s.Do ("wait 0.3", "up");
		Assert.Equal (1, r.calls);
		Assert.False (Session.Playing ("bubbles"));
		Assert.Equal (5f, Session.At ("soap").position.x);
	}

	[Fact]
	public void LaserBurnsEachFatAndFallsSilentAfterTheTenth ()
	{
		Session s = new Session ("add gun LaserGunCollision", "place outerFat1 1.5 2", "wait 0.1");
		GameObject.Find ("lazerGunSound").audio.Play ();
		// Nine hits, outerFat2 to outerFat9 and then outerFat1, leave the gun sound on. The hit on
		// outerFat1 moves the burn particles to its x of 1.5, removes its collider and shrinks it
		// to zero within 0.6 seconds. The tenth hit stops the sound.
		for (int fat = 2; fat <= 9; fat++)
			s.Do ("hit gun outerFat" + fat);
		s.Do ("hit gun outerFat1");
		Assert.True (Session.Playing ("lazerGunSound"));
		Assert.Equal (1.5f, Session.At ("fatBurnParticles").position.x);
		Assert.True (Session.Playing ("fatBurnSound") && Session.Playing ("fatBurnParticles"));
		Assert.False (Session.Has<BoxCollider2D> ("outerFat1"));
		s.Do ("wait 0.6");
		Assert.Equal (0f, Session.At ("outerFat1").localScale.x);
		s.Do ("hit gun outerFat10");
		Assert.False (Session.Playing ("lazerGunSound"));
	}
}
