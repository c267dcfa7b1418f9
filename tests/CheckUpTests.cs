/*
 * Runs level 3 for a chosen pet through a Session: thermameter, bpMachine, two spoonfuls from
 * syrupBottle and painRemover, each dragged onto a placed rect and followed by waits for the
 * scene's timing. The other facts check the first spoonful alone, a drop that misses its rect, and
 * where char2 walks to.
 */
using UnityEngine;
using Xunit;

public class CheckUpTests
{
	/// <summary>
	/// Each rect sits where a later Drop lands: rectSprite at 0.5,-0.8 takes thermameter and spoon,
	/// rectSprite2 at 0.2,-1.8 takes bpMachine, and injectionRect at 0.1,1.7 takes painRemover.
	/// gageDot1 starts at zero scale so that its growth to 1 can be seen.
	/// </summary>
	static Session CheckUp (int pet)
	{
		GameManager.Instance.i_selectedChar = pet;
		return new Session ("load 3", "place rectSprite 0.5 -0.8 1 1", "place rectSprite2 0.2 -1.8 1 1", "place injectionRect 0.1 1.7 1 1",
			"place gageDot1 0 0 0 0", "place nextBtn 5 0").Wire ("syrupBottle", "checkingScene", "syrupBottleAction");
	}

	[Fact]
	public void CheckUpRunsFromThermometerToNext ()
	{
		Session s = CheckUp (1).Do ("wait 10");
		Assert.Equal (0.09769154f, Session.At ("char1").localPosition.x, 4);
		Assert.Equal (1.1f, Session.At ("btnTray4").localScale.x, 3);
		Assert.True (Session.Has<Drag> ("thermameter") && Session.Has<scaleAim> ("thermameter"));
		Assert.Contains ("ad: AdMob interstitial asked to show", s.Log);

		s.Drop ("thermameter", 0.5f, -0.8f);
		Assert.Contains ("sprite thermametercutted", s.Show ("thermameter"));
		s.Do ("wait 12");
		Assert.Equal (1f, Session.At ("gageDot1").localScale.x);
		Assert.Contains ("sprite scene-4-screen-1_33", s.Show ("thermameter"));
		Assert.Equal (-2.06f, Session.At ("thermameter").localPosition.x, 3);

		// Clicking syrupBottle before the bpMachine drop starts no tween on it. After the drop,
		// heartSound is still playing at 6.9 seconds and has stopped by 9.4.
		s.Do ("click syrupBottle").Drop ("bpMachine", 0.2f, -1.8f);
		Assert.False (Session.Has<iTween> ("syrupBottle"));
		Assert.True (Session.Playing ("heartSound") && Session.Has<iTween> ("ecgMachineHeart"));
		s.Do ("wait 6.9");
		Assert.True (Session.Playing ("heartSound"));
		s.Do ("wait 2.5");
		Assert.False (Session.Playing ("heartSound"));
		Assert.Equal (-0.71f, Session.At ("bpMachine").localPosition.x, 3);

		// Each spoonful needs a new bottle click, ten seconds before the spoon can be dragged, and
		// six more after the drop. After two spoonfuls the spoon rests at x 3.857, not at the 0.59
		// it reaches after one.
		for (int spoonful = 1; spoonful <= 2; spoonful++) {
			s.Do ("click syrupBottle", "wait 10");
			Assert.True (Session.Has<Drag> ("spoon"));
			s.Drop ("spoon", 0.5f, -0.8f).Do ("wait 6");
		}
		Assert.Equal (3.857194f, Session.At ("spoon").localPosition.x, 3);

		s.Drop ("painRemover", 0.1f, 1.7f);
		Assert.True (Session.Playing ("fryingSound") && Session.Playing ("smoke"));
		s.Do ("wait 10");
		Assert.Equal (0f, Session.At ("gageDot2").localScale.x);
		Assert.Equal (2.46f, Session.At ("nextBtn").position.x, 3);
		s.Wire ("nextBtn", "checkingScene", "nextBtn").Do ("click nextBtn", "wait 0.1");
		Assert.Equal (4, Application.loadedLevel);
	}

	[Fact]
	public void FirstSpoonfulAsksForTheBottleAgain ()
	{
		Session s = CheckUp (1).Do ("wait 10").Drop ("thermameter", 0.5f, -0.8f).Do ("wait 12").Drop ("bpMachine", 0.2f, -1.8f);
		s.Do ("wait 9.5");
		Assert.True (GameObject.Find ("syrupBottle").GetComponent<tk2dButton> ().enabled);
		s.Do ("click syrupBottle");
		Assert.False (GameObject.Find ("syrupBottle").GetComponent<tk2dButton> ().enabled);
		s.Do ("wait 10").Drop ("spoon", 0.5f, -0.8f).Do ("wait 6");
		Assert.Equal (0.5905108f, Session.At ("spoon").localPosition.x, 3);
		// After one spoonful the bottle can be clicked again and painRemover still cannot be
		// dragged, so the second spoonful is required.
		Assert.True (GameObject.Find ("syrupBottle").GetComponent<tk2dButton> ().enabled);
		Assert.False (Session.Has<Drag> ("painRemover"));
	}

	[Fact]
	public void DroppingOutsideTheRectSendsTheToolBack ()
	{
		Session s = CheckUp (1).Do ("wait 10", "down thermameter", "wait 0.1");
		Assert.Equal (0.4f, Session.At ("thermameter").localScale.x, 3);
		Assert.Equal (1f, Session.At ("handInstruction").localScale.x);
		s.Do ("wait 0.5");
		Assert.Equal (0.6f, Session.At ("thermameter").localScale.x, 3);
		// 4,4 lies outside rectSprite, so on release the tool goes back to y -3.922 and stays
		// draggable. The hand is hidden, and the sprite name keeps the stub's default "-", so no
		// sprite was ever set.
		s.Do ("move 4 4", "up");
		Assert.Equal (-3.922f, Session.At ("thermameter").position.y, 3);
		Assert.True (Session.Has<Drag> ("thermameter") && Session.Has<scaleAim> ("thermameter"));
		Assert.Equal (0f, Session.At ("handInstruction").localScale.x);
		Assert.Contains ("sprite -", s.Show ("thermameter"));
	}

	[Fact]
	public void SecondPetWalksToItsOwnPlace ()
	{
		CheckUp (2).Do ("place char2 0 0 0.5 0.5", "wait 4");
		Assert.Equal (0.3229518f, Session.At ("char2").localPosition.x, 3);
		Assert.Equal (-1.208079f, Session.At ("char2").localPosition.y, 3);
		Assert.Equal (1f, Session.At ("char2").localScale.x);
	}
}
