/*
 * Drives the treatment scene through a Session fed with text commands, then checks transforms,
 * alpha values, playing sounds and particles, and the session log. Treatment selects a pet on the
 * GameManager singleton and scripts the standard layout, and the tests then push that session
 * through each tool in turn. Hits sends a numbered run of hit commands for one tool.
 * GameManager.Instance and the static Session queries are shared state, so each assertion reads
 * whatever the latest session has left behind.
 */
using UnityEngine;
using Xunit;

public class TreatmentTests
{
	static Session Treatment (int pet)
	{
		// The pet is selected before the Session is built, so the value is already in place when
		// the constructor's commands run.
		GameManager.Instance.i_selectedChar = pet;
		return new Session ("load 4", "place magnifierRect 0 0.5 1 1", "place injectionRect -1.8 -2.5 1 1", "place eyeDroperRect 1.5 0.5 1 1",
			"place dirtyTeeth 0 -1 1 1", "place nozelRect 0.2 -4.9 1 1", "place nextBatn 5 0").Wire ("tissueBox", "treatmentScene", "tissueBoxAction").Do ("wait 9");
	}

	/// <summary>
	/// Sends one hit command per target, from prefix+from up to prefix+to with both ends included.
	/// For example, pimpleRemover from 1 to 6 hits pimple1 through pimple6. If from is greater than
	/// to, nothing is sent.
	/// </summary>
	static void Hits (Session s, string tool, string prefix, int from, int to)
	{
		for (int i = from; i <= to; i++)
			s.Do ("hit " + tool + " " + prefix + i);
	}

	[Fact]
	public void TreatmentRunsFromTissueToNext ()
	{
		Session s = Treatment (1);
		Assert.Equal (0f, Session.Alpha ("magnifierRect"));
		Assert.Equal (1.1f, Session.At ("btnTray1").localScale.x, 3);
		Assert.Equal (-3.922f, Session.At ("teethBrush").localPosition.y, 3);
		Assert.Contains ("ad: Leadbolt", s.Log);

		// The tissue box has to be clicked before the tissue paper is dropped onto it. The
		// nose-cleaning sound is checked one second after the drop.
		s.Do ("click tissueBox").Drop ("tissuePapper", 0f, 0.5f).Do ("wait 1");
		Assert.True (Session.Playing ("noseCleaningSound"));
		s.Do ("wait 5");
		Assert.Equal (0f, Session.At ("char1NoseDrop").localScale.x);

		s.Drop ("injection", -1.8f, -2.5f).Do ("wait 1.5");
		Assert.True (GameObject.Find ("injection").GetComponent<tk2dSpriteAnimator> ().Playing);
		// The tool's sound depends on the pet: pet 1 gives maleSound here, and the second test
		// checks that pet 2 gives femaleSound.
		Assert.True (Session.Playing ("maleSound"));
		s.Do ("wait 5").Drop ("eyeDroper", 1.5f, 0.5f).Do ("wait 24");
		Assert.Equal (0f, Session.Alpha ("char1EyeWound1"));
		Assert.Equal (0f, Session.Alpha ("char1EyeWound2"));

		s.Do ("down teethBrush", "move 0 -1", "wait 1");
		Assert.True (Session.Playing ("teethBubbleParticle1") && Session.Playing ("toothBrushSound"));
		Assert.InRange (Session.Alpha ("dirt1"), 0.8f, 0.95f);
		s.Do ("wait 10", "up", "wait 12");
		Assert.Equal (0f, Session.Alpha ("dirt1"));
		Assert.Equal (0f, Session.At ("char1EyeWater1").localScale.x);
		Assert.Equal (0f, Session.At ("btnTray4").localScale.x);

		s.Drop ("nozel", 0.2f, -4.9f).Do ("wait 4");
		Assert.True (Session.Has<noseInnerScript> ("noseInnerPartDialog"));
		// The dirt remover is built here by adding the component and setting each of its fields
		// before it is pressed.
		s.Do ("add dirtRemover DragAlphaDEC", "set dirtRemover DragAlphaDEC maxX 9", "set dirtRemover DragAlphaDEC minY -9",
			"set dirtRemover DragAlphaDEC spr dust", "set dirtRemover DragAlphaDEC sound spraySound", "set dirtRemover DragAlphaDEC stars ringParticles",
			"set dirtRemover DragAlphaDEC targetObject treatmentScene", "set dirtRemover DragAlphaDEC actionName dustRemoverAction");
		s.Do ("down dirtRemover");
		Assert.True (Session.Playing ("ringParticles") && Session.Playing ("spraySound"));
		s.Do ("move 2 -8", "wait 7", "up", "wait 4");
		Assert.Equal (-13.91271f, Session.At ("dirtRemover").localPosition.y, 3);

		// Each tool gets its collision script and a short wait, then has all of its numbered
		// targets hit. The waits between tools give each stage time to finish before the next tool
		// starts.
		s.Do ("add pimpleRemover CreamCollision", "wait 0.1");
		Hits (s, "pimpleRemover", "pimple", 1, 6);
		s.Do ("wait 4", "add sciesor cutCollision", "wait 0.1");
		Hits (s, "sciesor", "hair", 1, 8);
		s.Do ("wait 4", "add germKiller EarCollison", "wait 0.1");
		Hits (s, "germKiller", "germ", 1, 6);
		s.Do ("wait 3");
		Assert.Equal (-7.18f, Session.At ("noseInnerPartDialog").localPosition.x, 3);
		Assert.Equal (2.44f, Session.At ("nextBatn").position.x, 3);
	}

	[Fact]
	public void SecondPetsInjectionSoundsFemale ()
	{
		// The session is built for pet 2 and run through the tissue stage in a single chain before
		// the injection is dropped.
		Session s = Treatment (2).Do ("click tissueBox").Drop ("tissuePapper", 0f, 0.5f).Do ("wait 6");
		Assert.Equal (-1.136242f, Session.At ("char2").localPosition.y, 3);
		s.Drop ("injection", -1.8f, -2.5f).Do ("wait 1.5");
		Assert.True (Session.Playing ("femaleSound"));
		Assert.False (Session.Playing ("maleSound"));
	}

	[Theory]
	[InlineData ("WoodenNailCollision", "nail", 10, "eyeDroper", 1.431381f)]
	[InlineData ("brownCatWoundRemover", "wound", 15, "woundRemover", 9.752701f)]
	[InlineData ("CreamCollision", "pimple", 6, "pimpleRemover", -3.466408f)]
	[InlineData ("cutCollision", "hair", 8, "sciesor", -3.466408f)]
	[InlineData ("EarCollison", "germ", 6, "germKiller", -3.466408f)]
	public void TriggerScriptCallsItsSceneOnTheLastHitOnly (string script, string prefix, int count, string tool, float leftX)
	{
		Session s = new Session ("load 4", "add " + tool + " " + script, "wait 0.1");
		// Hits every target except the last. The test then re-hits target 1 as a duplicate, and
		// the tool must stay at x 0. Only the final distinct target moves it to leftX. With count
		// 6, that means hits 1 to 5, then 1 again, then 6.
		Hits (s, tool, prefix, 1, count - 1);
		s.Do ("hit " + tool + " " + prefix + "1", "wait 2");
		Assert.Equal (0f, Session.At (tool).localPosition.x);
		s.Do ("hit " + tool + " " + prefix + count, "wait 2");
		Assert.Equal (leftX, Session.At (tool).localPosition.x, 3);
	}

	[Fact]
	public void NoseGermsTravelTheirPathsAndBlink ()
	{
		Session s = new Session ();
		// Builds three paths named germ1Path to germ3Path, each running vertically from (i,0) to
		// (i,2). For i = 2, the nodes are "2,0;2,2".
		for (int i = 1; i <= 3; i++)
			s.Do ("add path" + i + " iTweenPath", "set path" + i + " iTweenPath pathName germ" + i + "Path", "set path" + i + " iTweenPath nodes " + i + ",0;" + i + ",2");
		s.Do ("place germ1blink 0 0 0 0", "add dialog noseInnerScript", "wait 1.25");
		Assert.InRange (Session.At ("germ5").localEulerAngles.z, 29f, 30f);
		s.Do ("wait 0.35");
		Assert.InRange (Session.At ("germ6").localPosition.y, -1.061f, -1f);
		Assert.Equal (1.04f, Session.At ("germ1blink").localScale.x);
		s.Do ("wait 1.3");
		Assert.Equal (1f, Session.At ("germ3").position.x, 3);
		Assert.Equal (0f, Session.At ("germ1blink").localScale.x);
		s.Do ("wait 2.7");
		Assert.InRange (Session.At ("germ3").position.x, 0f, 0.2f);
		Assert.Equal (3f, Session.At ("germ1").position.x, 3);
	}
}
