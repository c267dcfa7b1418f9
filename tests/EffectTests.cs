/*
 * Checks the looping effect scripts one at a time: each fact adds a script to a blank placeholder,
 * sets its public fields with the set command, then reads transform or sprite values after chosen
 * waits.
 */
using UnityEngine;
using Xunit;

public class EffectTests
{
	[Fact]
	public void ArrowSqueezesAndComesBack ()
	{
		Session s = new Session ("add arrow ArrowEffect", "wait 0.2");
		Assert.Equal (0.98f, Session.At ("arrow").localScale.x, 2);
		s.Do ("wait 0.2");
		Assert.Equal (1f, Session.At ("arrow").localScale.x, 2);
	}

	[Fact]
	public void ButtonTiltsAndSwings ()
	{
		// The tilt switches between +5 and -5 degrees every 0.22 seconds: 5 at 0.03, -5 at 0.25
		// and 5 again at 0.47.
		Session s = new Session ("add btn ButtonEffect", "wait 0.03");
		Assert.Equal (5f, Session.At ("btn").localEulerAngles.z, 0);
		s.Do ("wait 0.22");
		Assert.Equal (-5f, Session.At ("btn").localEulerAngles.z, 0);
		s.Do ("wait 0.22");
		Assert.Equal (5f, Session.At ("btn").localEulerAngles.z, 0);
	}

	[Fact]
	public void CloudGlidesThenJumpsBack ()
	{
		Session s = new Session ("add cloud CloudEffect", "set cloud CloudEffect initialx -5", "set cloud CloudEffect initialy 1",
			"set cloud CloudEffect finalx 5", "set cloud CloudEffect finaly 2", "set cloud CloudEffect time 2", "wait 2");
		// After the full time of 2 the cloud is at finalx 5; a tenth of a second later it is back
		// at initialx -5, initialy 1.
		Assert.Equal (5f, Session.At ("cloud").position.x, 1);
		s.Do ("wait 0.1");
		Assert.Equal (-5f, Session.At ("cloud").position.x, 1);
		Assert.Equal (1f, Session.At ("cloud").position.y, 1);
	}

	[Fact]
	public void CloudDriftsAcross ()
	{
		Session s = new Session ("add cloud CloudMovement", "wait 15");
		Assert.InRange (Session.At ("cloud").position.x, 1f, 12f);
		s.Do ("wait 15.1");
		Assert.Equal (12.78f, Session.At ("cloud").position.x);
	}

	[Theory]
	[InlineData ("IndicatorEffect")]
	[InlineData ("ToAndFro")]
	public void IndicatorsGoToAndFro (string script)
	{
		Session s = new Session ("place ind 1 1", "add ind " + script, "set ind " + script + " xAxis 2", "set ind " + script + " yAxis 1",
			"set ind " + script + " time 1", "wait 1.15");
		// From the placed 1,1, the offsets xAxis 2 and yAxis 1 give 3,2 after one leg of time 1,
		// with 0.15 seconds to spare; one more leg brings x back to 1.
		Assert.Equal (3f, Session.At ("ind").position.x, 2);
		Assert.Equal (2f, Session.At ("ind").position.y, 2);
		s.Do ("wait 1");
		Assert.Equal (1f, Session.At ("ind").position.x, 2);
	}

	[Fact]
	public void ToAndFroFlipsEachWayAndHidesGems ()
	{
		Session s = new Session ("add fish ToAndFro", "set fish ToAndFro xAxis 2", "set fish ToAndFro time 1", "wait 1.15");
		Assert.True (GameObject.Find ("fish").GetComponent<tk2dSprite> ().FlipX);
		s.Do ("wait 1");
		Assert.False (GameObject.Find ("fish").GetComponent<tk2dSprite> ().FlipX);
		// Gem number 3 turns fully transparent while gm2 keeps full alpha.
		GameObject.Find ("fish").SendMessage ("onGems", 3);
		Assert.Equal (0f, Session.Alpha ("gm3"));
		Assert.Equal (1f, Session.Alpha ("gm2"));
	}

	[Fact]
	public void RotationTurnsRoundAndRound ()
	{
		Session s = new Session ("add wheel RotationAnim", "wait 1");
		Assert.Equal (-63f, Session.At ("wheel").localEulerAngles.z, 0);
		s.Do ("wait 5");
		Assert.InRange (Session.At ("wheel").localEulerAngles.z, -40f, -20f);
	}

	[Fact]
	public void PunchKicksAndSettlesAgain ()
	{
		// A punch of 0.5 puts the scale between 1.3 and 1.5 at 0.15 seconds, back at 1 by 1.05,
		// and kicked again by 1.2, so the punch repeats.
		Session s = new Session ("add star punchScale", "set star punchScale x 0.5", "set star punchScale y 0.5", "set star punchScale time 1", "wait 0.15");
		Assert.InRange (Session.At ("star").localScale.x, 1.3f, 1.5f);
		s.Do ("wait 0.9");
		Assert.Equal (1f, Session.At ("star").localScale.x, 1);
		s.Do ("wait 0.15");
		Assert.InRange (Session.At ("star").localScale.x, 1.3f, 1.5f);
	}

	[Fact]
	public void AimGrowsAndShrinks ()
	{
		Session s = new Session ("place aim 0 0 0.6 0.6", "add aim scaleAim", "wait 0.7");
		Assert.Equal (0.7f, Session.At ("aim").localScale.x, 2);
		s.Do ("wait 0.73");
		Assert.Equal (0.6f, Session.At ("aim").localScale.x, 2);
	}
}
