/*
 * Walks through the menus: MainMenu's entry animation and links, picking a pet, the level that
 * each scene's buttons load, the last scene's cheer, the music object that outlives level loads,
 * and the screenshot. The button rows pair levels 1 to 5 with selectionScene, InstructionScene,
 * checkingScene, treatmentScene and LastScene.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MainMenuComesInAndPlayLoadsSelection ()
	{
		Session s = new Session ("wait 3");
		Assert.Equal (-3.35f, Session.At ("RateUsBtn").position.y, 3);
		Assert.Equal (-1.91f, Session.At ("playBtn").position.x, 3);
		Assert.Equal (2.758245f, Session.At ("titile").position.y, 3);
		Assert.True (Session.Playing ("mainMenuparticles"));
		Assert.True (Session.Has<iTween> ("playBtn"));
		s.Wire ("playBtn", "MainMenu", "playButtonAction").Do ("click playBtn", "wait 0.1");
		Assert.Contains ("Play Button Press", s.Log);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void MainMenuNoseDropAndEyeRepeat ()
	{
		// char2CloseEye closes at 1.6 seconds and opens by 2.1. noseDrops shows at 6.6, is gone at
		// 9.0 and shows again at 15.6, so the drop repeats.
		Session s = new Session ("place noseDrops 0 0 0 0", "wait 1.6");
		Assert.Equal (1.55f, Session.At ("char2CloseEye").localScale.y, 3);
		s.Do ("wait 0.5");
		Assert.Equal (0f, Session.At ("char2CloseEye").localScale.y);
		s.Do ("wait 4.5");
		Assert.Equal (1f, Session.At ("noseDrops").localScale.x, 3);
		s.Do ("wait 2.4");
		Assert.Equal (0f, Session.At ("noseDrops").localScale.x, 3);
		s.Do ("wait 6.6");
		Assert.Equal (1f, Session.At ("noseDrops").localScale.x, 3);
	}

	[Fact]
	public void MainMenuLinksOpenTheDevelopersAndTheGamesPages ()
	{
		Session s = new Session ().Wire ("more", "MainMenu", "moreGameAction").Wire ("rate", "MainMenu", "rateUseButtonAction");
		s.Do ("click more", "click rate");
		Assert.Contains ("OpenURL https://play.google.com/store/apps/developer?id=ZallaZo+Studios", s.Log);
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=com.zallazostudio.flu.doctor", s.Log);
	}

	[Fact]
	public void EscapeQuitsOnAndroidOnly ()
	{
		// The first Escape runs on the default platform and must not quit; only after the switch
		// to Android does Escape log the message and set PlayerLoop.quit.
		Session s = new Session ("wait 0.1", "key Escape");
		Assert.False (PlayerLoop.quit);
		s.Do ("platform Android", "key Escape");
		Assert.Contains ("back button pressed", s.Log);
		Assert.True (PlayerLoop.quit);
	}

	[Theory]
	[InlineData ("charater1Action", 1, "mainMenuparticles23")]
	[InlineData ("charcater2Action", 2, "mainMenuparticles2")]
	public void PickingAPetLoadsTheInstructionsForIt (string action, int pet, string particles)
	{
		// Both rows check the same flow: the pet's particles and endSound start, and both pets'
		// colliders turn off. Level 1 stays loaded for at least 1.45 seconds, and 7.1 seconds
		// later level 2 shows the chosen pet with its text and nextBTN.
		Session s = new Session ("load 1", "wait 3");
		Assert.Equal (1.186904f, Session.At ("char2").position.x, 3);
		Assert.Equal (-0.6973677f, Session.At ("text").position.y, 3);
		Assert.Contains ("ad: AdMob interstitial asked to show", s.Log);
		s.Wire ("pet", "selectionScene", action).Do ("click pet");
		Assert.Equal (pet, GameManager.Instance.i_selectedChar);
		Assert.True (Session.Playing (particles));
		Assert.True (Session.Playing ("endSound"));
		Assert.False (GameObject.Find ("char1").GetComponent<BoxCollider> ().enabled);
		Assert.False (GameObject.Find ("char2").GetComponent<BoxCollider> ().enabled);
		s.Do ("wait 1.45");
		Assert.Equal (1, Application.loadedLevel);
		s.Do ("wait 0.1", "wait 7");
		Assert.Equal (2, Application.loadedLevel);
		Assert.Contains ("ad: AdMob interstitial asked to load", s.Log);
		Assert.Equal (1.679719f, Session.At ("char" + pet).position.y, 3);
		Assert.Equal (-2.36f, Session.At ("char" + pet + "text").position.y, 3);
		Assert.Equal (2.31f, Session.At ("nextBTN").position.x, 3);
	}

	[Theory]
	[InlineData (1, "selectionScene", "backBTNAction", 0)]
	[InlineData (2, "InstructionScene", "nextBTNAction", 3)]
	[InlineData (2, "InstructionScene", "backBTNAction", 1)]
	[InlineData (3, "checkingScene", "backBTn", 2)]
	[InlineData (4, "treatmentScene", "backBTnAction", 3)]
	[InlineData (4, "treatmentScene", "nextBtnAction", 5)]
	[InlineData (5, "LastScene", "homeBtnAction", 0)]
	[InlineData (5, "LastScene", "replayBtnAction", 1)]
	public void ButtonsLoadTheirLevels (int level, string scene, string action, int next)
	{
		// Each row gives the level to load, the object that holds the script, the action wired to
		// the button, and the level expected after the click.
		new Session ("load " + level).Wire ("btn", scene, action).Do ("click btn", "wait 0.1");
		Assert.Equal (next, Application.loadedLevel);
	}

	[Fact]
	public void LastSceneShowsThePetAndPlaysTheCheer ()
	{
		GameManager.Instance.i_selectedChar = 2;
		// The pet is placed at 0.3 scale so that its growth to 1 can be seen. The cheer starts
		// between 0.5 and 1.6 seconds, with char2Openeye1 at half scale then and closed half a
		// second later.
		Session s = new Session ("load 5", "place char2 0 0 0.3 0.3", "wait 0.5");
		Assert.Equal (1f, Session.At ("char2").localScale.x);
		Assert.Contains ("ad: Chartboost", s.Log);
		Assert.False (Session.Playing ("unbelievable"));
		s.Do ("wait 1.1");
		Assert.True (Session.Playing ("unbelievable"));
		Assert.Equal (0.5f, Session.At ("char2Openeye1").localScale.x);
		s.Do ("wait 0.5");
		Assert.Equal (0f, Session.At ("char2Openeye1").localScale.x);
	}

	[Fact]
	public void BackgroundSoundSurvivesLevelsAndStaysSingle ()
	{
		Session s = new Session ("add music BgSoundController");
		GameObject first = GameObject.Find ("music");
		Assert.Same (first.GetComponent<BgSoundController> (), BgSoundController.Instance);
		// music2 is fetched before the add so that the test holds that object. The second
		// BgSoundController removes it, which the bool operator reports as false, while the first
		// keeps Instance through load 2.
		GameObject second = GameObject.Find ("music2");
		s.Do ("add music2 BgSoundController");
		Assert.False (second);
		s.Do ("load 2");
		Assert.True (first);
		Assert.Same (first.GetComponent<BgSoundController> (), BgSoundController.Instance);
	}

	[Fact]
	public void ScreenshotHidesTheButtonsAndWritesAPng ()
	{
		string file = Path.Combine (Application.persistentDataPath, "screenshot.png");
		if (File.Exists (file))
			File.Delete (file);
		Session s = new Session ("add camera CaptureScrn", "wait 0.1").Wire ("shot", "camera", "CaptureButtonUp").Do ("click shot");
		Assert.False (GameObject.Find ("buttons").activeSelf);
		// These are the first four bytes of the PNG signature. A direct CaptureScreen call also
		// hides the buttons after they are turned back on.
		Assert.Equal (new byte[] { 137, 80, 78, 71 }, File.ReadAllBytes (file) [0..4]);
		Assert.Contains ("Application Data-->" + Application.persistentDataPath, s.Log);
		GameObject.Find ("buttons").SetActive (true);
		CaptureScrn.Instance.CaptureScreen ();
		Assert.False (GameObject.Find ("buttons").activeSelf);
	}
}
