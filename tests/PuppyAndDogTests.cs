/*
 * Runs the two level-6 treatments, HairCut on puppy and EyeTreatmentScene on dog, by wiring one
 * button named step to each action in turn and checking which tool can be dragged after each wait.
 */
using UnityEngine;
using Xunit;

public class PuppyAndDogTests
{
	[Fact]
	public void PuppyIsHealedStepByStep ()
	{
		Session s = new Session ("load 6", "add puppy HairCut", "wait 3").Wire ("bandaage1", "puppy", "bandaage1Action").Wire ("step", "puppy", "stethoscopAction1");
		Assert.Equal (-4.224981f, Session.At ("Tray").localPosition.x, 3);
		Assert.True (Session.Has<Drag> ("stethoscop"));
		Assert.Contains ("ad: Leadbolt", s.Log);
		// bandaage1 is clicked too early: its collider is still off, so the click only logs. The
		// collider is turned on once the stethoscop step ends.
		s.Do ("click bandaage1");
		Assert.Contains ("bandaage1 has no enabled collider", s.Log);

		// The heart animation is running 5.9 seconds after the stethoscop action and has stopped
		// by 7.9.
		s.Do ("click step", "wait 5.9");
		Assert.True (GameObject.Find ("heart").GetComponent<tk2dSpriteAnimator> ().Playing);
		s.Do ("wait 2");
		Assert.False (GameObject.Find ("heart").GetComponent<tk2dSpriteAnimator> ().Playing);
		Assert.Equal (6.653002f, Session.At ("stethoscop").localPosition.x, 3);
		Assert.True (GameObject.Find ("bandaage1").GetComponent<BoxCollider> ().enabled);
		Assert.Equal (1f, Session.At ("handInstruction").localScale.x);

		s.Do ("click bandaage1", "wait 3.5");
		Assert.Equal (-4.86f, Session.At ("bandaage1").localPosition.y, 3);
		Assert.Equal (360f, Session.At ("bandaage1").localEulerAngles.z, 3);
		Assert.True (Session.Has<Drag> ("lotionTube"));

		s.Wire ("step", "puppy", "eyeDroperAction1").Do ("click step", "wait 9");
		Assert.True (Session.Alpha ("char3infectedEye") <= 0.1f);
		Assert.True (Session.Has<Drag> ("iceCube"));

		s.Wire ("step", "puppy", "removeIceCube").Do ("click step", "wait 2");
		Assert.Equal (4.042183f, Session.At ("nextBatn").position.x, 3);
		s.Wire ("nextBatn", "puppy", "nextBtnAction").Do ("click nextBatn", "wait 0.1");
		// Leaving the puppy stores 502 under char1lock and loads level 6 again.
		Assert.Equal (502, PlayerPrefs.GetInt ("char1lock"));
		Assert.Equal (6, Application.loadedLevel);
	}

	[Fact]
	public void DogIsHealedStepByStep ()
	{
		Session s = new Session ("load 6", "add dog EyeTreatmentScene", "wait 3").Wire ("step", "dog", "removeGermKiller");
		Assert.True (Session.Has<Drag> ("germKiller123"));
		Assert.False (GameObject.Find ("clothbox").GetComponent<BoxCollider2D> ().enabled);
		// Removing germKiller123 takes it out of dragging and hands dragging to thermameter1
		// within 3.5 seconds.
		s.Do ("click step", "wait 3.5");
		Assert.False (Session.Has<Drag> ("germKiller123"));
		Assert.True (Session.Has<Drag> ("thermameter1"));
		s.Wire ("step", "dog", "thermameterAction1").Do ("click step", "wait 7.5");
		Assert.Equal (-1.048356f, Session.At ("dot").localPosition.x, 3);
		Assert.True (Session.Has<Drag> ("cloth"));
		Assert.Equal (-3.5145f, Session.At ("tinctureBowl").localPosition.x, 3);
		s.Wire ("step", "dog", "removeWoundCleanerCloth").Do ("click step", "wait 3.5");
		Assert.True (Session.Has<Drag> ("bandage1"));
		s.Wire ("step", "dog", "showNextBandage");
		// Each showNextBandage click, two seconds apart, makes the next of bandage2 to bandage5
		// draggable.
		for (int bandage = 2; bandage <= 5; bandage++) {
			s.Do ("click step", "wait 2");
			Assert.True (Session.Has<Drag> ("bandage" + bandage));
		}
		s.Wire ("step", "dog", "bandageAction").Do ("click step", "wait 0.5");
		Assert.Equal (4.042183f, Session.At ("nextBatn").position.x, 3);
	}
}
