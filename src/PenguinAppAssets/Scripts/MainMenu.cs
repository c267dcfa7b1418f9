/*
 * Runs the opening animations of the main menu scene. On start it slides the buttons and title
 * into place, and tween completion callbacks chain the next steps: the play button pulses and the
 * particles start, and the title pulses. Two methods that call each other make the nose drops grow
 * and shrink forever, and a coroutine makes the character blink. Update quits on the Android back
 * key, and further handlers load the first game scene or open store pages.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
		 // Sorting order 30 draws the menu particles above the smoke at 29. They stay stopped
		 // until showPlayBtn runs once the play button has arrived.
		 GameObject.Find ("mainMenuparticles").particleSystem.renderer.sortingOrder = 30;
		GameObject.Find ("mainMenuparticles").particleSystem.Stop();

		GameObject.Find ("mainMenuparticles2").particleSystem.renderer.sortingOrder = 30;	
		GameObject.Find ("mainMenuparticles2").particleSystem.Stop();

		GameObject.Find ("painKillerSmoke").particleSystem.renderer.sortingOrder = 29;


		iTween.MoveTo (GameObject.Find("RateUsBtn"),iTween.Hash("y",-3.35f,"time",1.1f,"easetype",iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.none));
		// Once this 0.3 s delay and 1.1 s move finish, about 1.4 s in, showPlayBtn is called on
		// this object.
		iTween.MoveTo (GameObject.Find("playBtn"),iTween.Hash("x",-1.91f,"time",1.1f,"easetype",iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.none,"delay",0.3f,"oncomplete","showPlayBtn","oncompletetarget",this.gameObject));
		iTween.MoveTo (GameObject.Find("titile1"),iTween.Hash("x",1.269263f,"time",1.5f,"easetype",iTween.EaseType.easeOutCirc,"looptype",iTween.LoopType.none,"delay",0.3f));
		// When the title lands, playBtnAnim starts the title's own pulse, despite the method's
		// name.
		iTween.MoveTo (GameObject.Find("titile"),iTween.Hash("y",2.758245f,"time",1.5f,"easetype",iTween.EaseType.easeOutCirc,"looptype",iTween.LoopType.none,"delay",0.3f,"oncomplete","playBtnAnim","oncompletetarget",this.gameObject));

		noseDropAction1 ();

		StartCoroutine (eyeAnimation ());
	}
	/// <summary>
	/// Each cycle waits 1.5 s and shows the closed-eye sprite for 0.5 s, so it blinks every 2 s.
	/// Scale zero hides it, and each cycle starts a fresh coroutine.
	/// </summary>
	IEnumerator eyeAnimation()
	{
		yield return new WaitForSeconds(1.5f);
		GameObject.Find ("char2CloseEye").transform.localScale = new Vector3(1.4f,1.55f,1);
		yield return new WaitForSeconds(0.5f); 
		GameObject.Find ("char2CloseEye").transform.localScale = new Vector3(0,0,0);
		StartCoroutine (eyeAnimation());
	}
	/// <summary>
	/// Grows the drops over 4.5 s after a 2 s delay. noseDropAction2 then shrinks them in 0.3 s
	/// after another 2 s, and the two calls alternate for good.
	/// </summary>
	void noseDropAction1()
	{
		iTween.ScaleTo (GameObject.Find ("noseDrops"),iTween.Hash("x",1f,"y",1f,"time",4.5f,"easetype",iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.none,"delay",2.0f,"oncomplete","noseDropAction2","oncompletetarget",this.gameObject));
	}
	void noseDropAction2()
	{
		iTween.ScaleTo (GameObject.Find ("noseDrops"),iTween.Hash("x",0f,"y",0f,"time",0.3f,"easetype",iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.none,"delay",2.0f,"oncomplete","noseDropAction1","oncompletetarget",this.gameObject));
	}
	void Update () {
		if (Application.platform==RuntimePlatform.Android) {
		
			// On Android the back key reads as Escape, and pressing it quits the app.
			if(Input.GetKey(KeyCode.Escape))
			{
				Debug.Log("back button pressed");
				Application.Quit();
			}
		}
	}
	void showPlayBtn()
	{
		iTween.ScaleTo (GameObject.Find ("playBtn"),iTween.Hash("x",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.pingPong));
		GameObject.Find ("mainMenuparticles").particleSystem.Play();
		GameObject.Find ("mainMenuparticles2").particleSystem.Play();
	}
	void playBtnAnim()
	{
		iTween.ScaleTo (GameObject.Find ("titile"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"delay",0.0f));
	}

	void playButtonAction()
	{
		Debug.Log ("Play Button Press");
		 
		// Loads the scene at build index 1.
		Application.LoadLevel (1);
	}

	void moreGameAction()
	{
		Debug.Log ("More Button press");
		// Opens the developer's store page outside the app.
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=ZallaZo+Studios");
	}
	void rateUseButtonAction()
	{
		Debug.Log ("rateUs Button press");

		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.zallazostudio.flu.doctor");
	}
}
