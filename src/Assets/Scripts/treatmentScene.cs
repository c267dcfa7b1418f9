/*
 * Runs one treatment scene as a fixed chain of tool steps. Start hides helper sprites, shows the
 * chosen character, starts the blink, cough and nose-drop loops and brings the tool trays in. Each
 * step ends by adding one to toolNumber and calling enableFirsttool, which attaches Drag (and for
 * tools 1–4 scaleAim) to the single tool matching that number. The public ...Action methods start
 * the work for a tool, and control then passes onward through iTween oncomplete callbacks named by
 * string, so renaming a callback method silently breaks the chain. When the germ killer finishes,
 * isTreatmentDone is set and the next button slides in.
 */
using System.Collections;
using UnityEngine;

public class treatmentScene : MonoBehaviour {

	int injectionCount;
	/// <summary>
	/// While true, the blink loop keeps both characters' eyes open; it is set when the eye dropper
	/// becomes draggable (tool 3) and cleared when the teeth brush does (tool 4).
	/// </summary>
	bool isDroperActive;
	/// <summary>
	/// World-space start point of the hint hand in playHandAnim; being public, values set in the
	/// Inspector override these defaults.
	/// </summary>
	public float xPos = -3.1642f;
	public float yPos = -0.3706741f;
	/// <summary>
	/// Current tool step, 1 to 9 in enableFirsttool. Every completion callback adds one before
	/// calling it, so running a callback twice or skipping one shifts every later tool.
	/// </summary>
	int toolNumber = 1;
	/// <summary>
	/// Set only when the germ killer step completes; it ends the repeating cough sound.
	/// </summary>
	bool isTreatmentDone;

	/// <summary>
	/// Resets per-scene state, including shared flags on GameManager.Instance, each time the scene
	/// starts.
	/// </summary>
	void Start () {

		toolNumber = 1;
		isDroperActive = false;
		isTreatmentDone = false;

		GameManager.Instance.istinctureWet = false;
		GameManager.Instance.isTattooSelected = false;

		GameManager.Instance.isFirstTonsilRemoved = false;

		//Tear particle
		GameObject.Find("tearParticle1").particleSystem.renderer.sortingOrder = 15;
		GameObject.Find("tearParticle2").particleSystem.renderer.sortingOrder = 15;

		// The ...12 and ...22 tear emitters belong to the second character; the branch below stops
		// whichever pair does not match the selected character.
		GameObject.Find("tearParticle12").particleSystem.renderer.sortingOrder = 15;
		GameObject.Find("tearParticle22").particleSystem.renderer.sortingOrder = 15;

		//eyeDroper
		GameObject.Find("eyeDroperParticle1").particleSystem.renderer.sortingOrder = 200;
		GameObject.Find("eyeDroperParticle2").particleSystem.renderer.sortingOrder = 200;
		// Dropper emitters stay stopped until the dropper is tilted over an eye in
		// woodenNailRemoverAction3 and woodenNailRemoverAction5.
		GameObject.Find("eyeDroperParticle1").particleSystem.Stop();
		GameObject.Find("eyeDroperParticle2").particleSystem.Stop();


		//Teeth-brush
		GameObject.Find("teethBubbleParticle1").particleSystem.renderer.sortingOrder = 200;
		GameObject.Find("teethBubbleParticle2").particleSystem.renderer.sortingOrder = 200;
		GameObject.Find("teethBubbleParticle1").particleSystem.Stop();
		GameObject.Find("teethBubbleParticle2").particleSystem.Stop();

		//Dust remover
		GameObject.Find("ringParticles").particleSystem.renderer.sortingOrder = 199;
		GameObject.Find("ringParticles").particleSystem.Stop();
		// Alpha 0 makes this sprite invisible without disabling the object; the rect sprites below
		// get the same treatment.
		GameObject.Find("dirtRemoverCollider").GetComponent <tk2dSprite>().color = new Color(1f,1f,1f,0f);

		//Star particle
		GameObject.Find("starParticles").particleSystem.renderer.sortingOrder = 300;
		GameObject.Find("starParticles").particleSystem.Stop();


		//magnifierRect
		GameObject.Find("magnifierRect").GetComponent <tk2dSprite>().color = new Color(1f,1f,1f,0f);

		//injectionRect
		GameObject.Find("injectionRect").GetComponent <tk2dSprite>().color = new Color(1f,1f,1f,0f);

		//eyeDroperRect
		GameObject.Find("eyeDroperRect").GetComponent <tk2dSprite>().color = new Color(1f,1f,1f,0f);

		GameObject.Find("nozelRect").GetComponent <tk2dSprite>().color = new Color(1f,1f,1f,0f);

		GameObject.Find("sciesorCollider").GetComponent <tk2dSprite>().color = new Color(1f,1f,1f,0f);



		// A value of 1 shows char1, any other value shows char2 and moves it into place. Other
		// methods build names such as "char2NoseDrop" from this same value, so matching objects
		// must exist for each character.
		if (GameManager.Instance.i_selectedChar == 1) {
			
			GameObject.Find("char1").transform.localScale = new Vector3(1f,1f,1f);
			GameObject.Find("tearParticle12").particleSystem.Stop();
			GameObject.Find("tearParticle22").particleSystem.Stop();
			
		} else {

			GameObject.Find("char2").transform.localScale = new Vector3(1f,1f,1f);
			GameObject.Find("char2").transform.localPosition = new Vector3(0.2969939f,-1.136242f,1f);
			GameObject.Find("tearParticle1").particleSystem.Stop();
			GameObject.Find("tearParticle2").particleSystem.Stop();


		}

	
		StartCoroutine (dissableBtns());
		StartCoroutine (eyeAnimation());


		ShowAds.Instance.ShowLeadboltAlert();

		// Starts the endless nose-drop grow and shrink loop, which runs until woundCreamAction3
		// stops it.
		noseDropAction1();

		// Trays bounce in first, then the tools slide up, and only after that is the tissue box
		// made tappable.
		dropToolsAction();


		StartCoroutine (babycoughSoundAction());

	}
	/// <summary>
	/// Plays the cough every 9 seconds by restarting itself. The flag is read only after a play, so
	/// once isTreatmentDone is set one more cough still sounds if a wait was already running.
	/// </summary>
	IEnumerator babycoughSoundAction() {

		yield return new WaitForSeconds (9);
		GameObject.Find ("babyCoughSound").audio.Play ();
		if (!isTreatmentDone) {
			StartCoroutine (babycoughSoundAction());
		}
	}
	/// <summary>
	/// Grows the nose drop to 0.8 over 4.5 s after a 2 s delay; noseDropAction2 then shrinks it to
	/// 0 in 0.3 s after another 2 s and calls back here, so one cycle takes 2 + 4.5 + 2 + 0.3 = 8.8
	/// s.
	/// </summary>
	void noseDropAction1() {

		iTween.ScaleTo(GameObject.Find ("char" + GameManager.Instance.i_selectedChar + "NoseDrop"), iTween.Hash
		               ("x",0.8f,"y",0.8f,
		 "time",4.5f,
		 "easetype",iTween.EaseType.linear,
		 "looptype",iTween.LoopType.none,
		 "delay",2f,
		 "oncomplete","noseDropAction2",
		 "oncompletetarget",gameObject));

	}

	void noseDropAction2() {
		
		iTween.ScaleTo(GameObject.Find ("char" + GameManager.Instance.i_selectedChar + "NoseDrop"), iTween.Hash
		               ("x",0.0f,"y",0.0f,
		 "time",0.3f,
		 "easetype",iTween.EaseType.linear,
		 "looptype",iTween.LoopType.none,
		 "delay",2f,
		 "oncomplete","noseDropAction1",
		 "oncompletetarget",gameObject));
		
	}

	void dropToolsAction() {

		// Trays bounce to scale 1.1 with delays of 0.7, 1.0, 1.3 and 1.6 s. Only the last tray's
		// completion moves on, so the tools start after 1.6 + 0.8 = 2.4 s, once every tray is in
		// place.
		iTween.ScaleTo(GameObject.Find ("btnTray1"), iTween.Hash
		               ("x",1.1f,"y",1.1f,
		                "time",0.8f,
		                "easetype",iTween.EaseType.easeOutBounce,
		                "looptype",iTween.LoopType.none,
		                "delay",0.7f));

		iTween.ScaleTo(GameObject.Find ("btnTray2"), iTween.Hash
		               ("x",1.1f,"y",1.1f,
		                "time",0.8f,
		                "easetype",iTween.EaseType.easeOutBounce,
		                "looptype",iTween.LoopType.none,
		                "delay",1f));

		iTween.ScaleTo(GameObject.Find ("btnTray3"), iTween.Hash
		               ("x",1.1f,"y",1.1f,
		                "time",0.8f,
		                "easetype",iTween.EaseType.easeOutBounce,
		                "looptype",iTween.LoopType.none,
		                "delay",1.3f));

		iTween.ScaleTo(GameObject.Find ("btnTray4"), iTween.Hash
		               ("x",1.1f,"y",1.1f,
		                "time",0.8f,
		                "easetype",iTween.EaseType.easeOutBounce,
		                "looptype",iTween.LoopType.none,
		                "delay",1.6f,
		                "oncomplete","dropToolsAction2",
		                "oncompletetarget",gameObject));
	}

	void dropToolsAction2() {

		// The four tools rise to the same local y of -3.922, staggered 0.4 s apart; only the teeth
		// brush's completion calls dropToolsAction3.
		iTween.MoveTo(GameObject.Find ("tissueBox"), iTween.Hash
		              ("y",-3.922f,
		               "EaseType",iTween.EaseType.easeOutBack,
		               "islocal",true,
		               "delay",0.5f));

		iTween.MoveTo(GameObject.Find ("injection"), iTween.Hash
		              ("y",-3.922f,
		               "EaseType",iTween.EaseType.easeOutBack,
		               "islocal",true,
		               "delay",0.9f));

		iTween.MoveTo(GameObject.Find ("eyeDroper"), iTween.Hash
		              ("y",-3.922f,
		               "EaseType",iTween.EaseType.easeOutBack,
		               "islocal",true,
		               "delay",1.3f));

		iTween.MoveTo(GameObject.Find ("teethBrush"), iTween.Hash
		              ("y",-3.922f,
		               "EaseType",iTween.EaseType.easeOutBack,
		               "islocal",true,
		               "delay",1.7f,
		               "oncomplete","dropToolsAction3",
		               "oncompletetarget",gameObject));

	}

	/// <summary>
	/// Makes the tissue box the first interactive item by giving it scaleAim and enabling its
	/// tk2dButton.
	/// </summary>
	void dropToolsAction3() {

		GameObject.Find ("tissueBox").AddComponent<scaleAim> ();
		GameObject.Find ("tissueBox").GetComponent<tk2dButton>().enabled=true;
	}
	/// <summary>
	/// Blink loop with one cycle every 2 s: after 1.5 s the closed-eye overlays are shown unless
	/// the dropper is active, then hidden 0.5 s later. Both characters' overlays are scaled
	/// whichever character is selected.
	/// </summary>
	IEnumerator eyeAnimation() {
		
		yield return new WaitForSeconds (1.5f);

		if (isDroperActive == false) {
			GameObject.Find ("charcat1CloseEye").transform.localScale = new Vector3 (1f, 1f, 1f);
			GameObject.Find ("char2CloseEye").transform.localScale = new Vector3 (1f, 1f, 1f);
		} else {
			GameObject.Find ("charcat1CloseEye").transform.localScale = new Vector3 (0f, 0f, 0f);
			GameObject.Find ("char2CloseEye").transform.localScale = new Vector3 (0f, 0f, 0f);
		}

		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("charcat1CloseEye").transform.localScale = new Vector3 (0f, 0f, 0f);
		GameObject.Find ("char2CloseEye").transform.localScale = new Vector3 (0f, 0f, 0f);
		
		
		StartCoroutine (eyeAnimation());
		
	}

	/// <summary>
	/// Places the hint hand at (xPos, yPos) and ping-pongs it between that x and 0.2 units to the
	/// left at speed 0.7. The target is read after the reset, so repeated calls do not make the
	/// hand drift.
	/// </summary>
	public void playHandAnim() {

		Debug.Log ("in hand animation");

		GameObject.Find ("handInstruction").transform.position = new Vector3(xPos,yPos,0f);

		GameObject.Find ("handInstruction").transform.localScale = new Vector3(1f,1f,1f);

		iTween.MoveTo (GameObject.Find ("handInstruction"), iTween.Hash
		               ("x",GameObject.Find ("handInstruction").transform.position.x - 0.2,
		 "speed",0.7f,
		 "easetype",iTween.EaseType.linear,
		 "looptype",iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Stops the hand's tween and hides it with zero scale; several tool actions call this so the
	/// hint goes away once the player acts.
	/// </summary>
	public void stopHandAnim(){

		iTween.Stop (GameObject.Find ("handInstruction"));
		GameObject.Find ("handInstruction").transform.localScale = new Vector3(0f,0f,0f);

	}
	IEnumerator dissableBtns() {

		yield return new WaitForSeconds (0.5f);
	}


	void Update () {



	}

	/// <summary>
	/// Attaches Drag to the tool matching toolNumber, and scaleAim as well for tools 1 to 4. Any
	/// value outside 1 to 9 enables nothing.
	/// </summary>
	void enableFirsttool() {

		if (toolNumber == 1) {

			GameObject.Find ("tissuePapper").AddComponent<Drag> ();
			GameObject.Find ("tissuePapper").AddComponent<scaleAim> ();

		} else if(toolNumber == 2) {

			GameObject.Find ("injection").AddComponent<Drag> ();

			GameObject.Find ("injection").AddComponent<scaleAim> ();

		} else if (toolNumber == 3) {

			GameObject.Find ("eyeDroper").AddComponent<Drag> ();
			GameObject.Find ("eyeDroper").AddComponent<scaleAim> ();

			// From here until tool 4 the blink loop keeps the eyes open.
			isDroperActive = true;

		}else if (toolNumber == 4) {

			GameObject.Find ("teethBrush").AddComponent<Drag> ();
			GameObject.Find ("teethBrush").AddComponent<scaleAim> ();
			isDroperActive = false;

			

		}else if (toolNumber == 5) {
			
			GameObject.Find ("nozel").AddComponent<Drag> ();

			 

		}else if (toolNumber == 6) {
			
			GameObject.Find ("dirtRemover").AddComponent<Drag> ();

		}else if (toolNumber == 7) {

			GameObject.Find ("pimpleRemover").AddComponent<Drag> ();	

		}else if (toolNumber == 8) {
			
			GameObject.Find ("sciesor").AddComponent<Drag> ();

		}else if (toolNumber == 9) {

			GameObject.Find ("germKiller").AddComponent<Drag> ();

		}
	}

	/// <summary>
	/// Turns the box from a button into scenery. The pulse, button and collider are removed so it
	/// cannot be tapped again, then it squashes to 0.4 in 0.1 s and settles elastically to 0.6; the
	/// 0.12 s delay lets the first tween end before the second starts.
	/// </summary>
	void tissueBoxAction() {

		Destroy (GameObject.Find ("tissueBox").GetComponent<scaleAim> ());
		iTween.Stop (GameObject.Find ("tissueBox"));


		Destroy (GameObject.Find ("tissueBox").GetComponent<tk2dButton> ());
		Destroy (GameObject.Find ("tissueBox").GetComponent<BoxCollider> ());

		iTween.ScaleTo(GameObject.Find ("tissueBox"), iTween.Hash
		               ("x",0.4f,"y",0.4f,
		 "time",0.1f,
		 "easetype",iTween.EaseType.linear,
		 "looptype",iTween.LoopType.none));

		iTween.ScaleTo(GameObject.Find ("tissueBox"), iTween.Hash
		               ("x",0.6f,"y",0.6f,
		 "time",0.3f,
		 "easetype",iTween.EaseType.easeOutElastic,
		 "looptype",iTween.LoopType.none,
		 "delay",0.12f));

		// Reveals the tissue before enableFirsttool makes it draggable, since toolNumber is still
		// 1 here.
		GameObject.Find ("tissuePapper").transform.localScale = new Vector3(1.7f,1.7f,1f);

		enableFirsttool ();
	}

	/// <summary>
	/// Snaps the tissue onto a fixed local spot, then playNoseCleanSound waits 0.5 s, plays
	/// cleaning for 3.5 s and hands over to woundCreamAction3.
	/// </summary>
	public void woundCreamAction() {


		stopHandAnim ();

		GameObject.Find ("tissuePapper").transform.localPosition = new Vector3(0.002583265f,0.006589964f,1);
	
		StartCoroutine (playNoseCleanSound());


	}
	IEnumerator playNoseCleanSound() {

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("noseCleaningSound").audio.Play ();

		yield return new WaitForSeconds (3.5f);

		woundCreamAction3 ();

	}
	void woundCreamAction3() {

	


			GameObject.Find ("noseCleaningSound").audio.Stop();

		// Removing the iTween component and calling iTween.Stop keep the nose-drop loop's pending
		// oncomplete from restarting it before the drop is hidden.
		Destroy(GameObject.Find ("char" + GameManager.Instance.i_selectedChar + "NoseDrop").GetComponent<iTween> ());
		iTween.Stop (GameObject.Find ("char" + GameManager.Instance.i_selectedChar + "NoseDrop"));

		GameObject.Find ("char" + GameManager.Instance.i_selectedChar + "NoseDrop").transform.localScale = new Vector3(0f,0f,0f);
			iTween.MoveTo (GameObject.Find ("tissuePapper"), iTween.Hash
			               ("x",4.525007f,"y",-1.213747f,
			 "time",0.7f,
			 "EaseType",iTween.EaseType.easeInBack,
			 "islocal",true,
			 "delay",0.1f,
			 "oncomplete","woundCreamAction4",
			 "oncompletetarget",gameObject));


	}
	/// <summary>
	/// Standard step completion: increment, stars, end sound, enable the next tool. Here 1 becomes
	/// 2, so the injection becomes draggable.
	/// </summary>
	void woundCreamAction4() {
		
		toolNumber = toolNumber + 1;

		GameObject.Find ("starParticles").particleSystem.Play ();
		GameObject.Find ("endSound").audio.Play ();

		enableFirsttool ();

	}


	/// <summary>
	/// Snaps the injection onto the face at 0.7 scale and hides its indicator; the timed part
	/// follows in lazerAction2.
	/// </summary>
	public void lazerAction1() {




		stopHandAnim ();

		GameObject.Find ("injectionIndicator").transform.localScale = new Vector3(0f,0f,1);
			GameObject.Find ("injection").transform.localPosition = new Vector3(-1.856539f,-2.495056f,1);
		GameObject.Find ("injection").transform.localScale = new Vector3(0.7f,0.7f,1f);

		StartCoroutine (lazerAction2 ());

	}

	/// <summary>
	/// After 1 s the injection animation plays with the male sound for character 1 and the female
	/// sound otherwise. 3 s later the indicator's tween is cleared and the injection returns to the
	/// tray row, where lazerAction3 advances to tool 3.
	/// </summary>
	IEnumerator lazerAction2() {

		yield return new WaitForSeconds (1);


		GameObject.Find ("injection").GetComponent<tk2dSpriteAnimator> ().Play ();

		if (GameManager.Instance.i_selectedChar == 1) {

			GameObject.Find ("maleSound").audio.Play();

		} else {

			GameObject.Find ("femaleSound").audio.Play();
		}

		yield return new WaitForSeconds (3);

		GameObject.Find ("injectionIndicator").transform.localScale = new Vector3(0f,0f,1);
		iTween.Stop (GameObject.Find ("injectionIndicator"));
		Destroy(GameObject.Find ("injectionIndicator").GetComponent<iTween> ());

		iTween.MoveTo (GameObject.Find ("injection"), iTween.Hash
		               ("x",-0.69f,"y",-3.922f,
		 "EaseType",iTween.EaseType.easeInBack,
		 "islocal",true,
		 "delay",0.1f,
		 "oncomplete","lazerAction3",
		 "oncompletetarget",gameObject));

	}

	void lazerAction3() {

		toolNumber = toolNumber + 1;

		GameObject.Find ("starParticles").particleSystem.Play ();
		GameObject.Find ("endSound").audio.Play ();

		enableFirsttool ();
		
	}

	/// <summary>
	/// Dropper sequence: move over the first eye, tilt to 90 degrees, drip while EyeWound2 fades,
	/// then repeat for EyeWound1 before returning to the tray.
	/// </summary>
	public void woodenNailRemoveAction() {


		stopHandAnim ();

		iTween.MoveTo (GameObject.Find ("eyeDroper"), iTween.Hash
		               ("x",1.431381f,"y",1.547253f,
		 "time",0.7f,
		 "EaseType",iTween.EaseType.easeInBack,
		 "islocal",true,
		 "delay",0.5f,
		 "oncomplete","woodenNailRemoverAction2",
		 "oncompletetarget",gameObject));

	}

	void woodenNailRemoverAction2() {

	

		iTween.RotateTo (GameObject.Find ("eyeDroper"), iTween.Hash
		                 ("z",90f,
		 "time",0.7f,
		 "EaseType",iTween.EaseType.linear,
		 "islocal",true,
		 "delay",0.1f,
		 "oncomplete","woodenNailRemoverAction3",
		 "oncompletetarget",gameObject));


	}
	void woodenNailRemoverAction3() {

		GameObject.Find ("eyeDroperParticle1").particleSystem.Play();
		GameObject.Find ("dropSound").audio.Play();

		StartCoroutine (removeRightEyeWounds ());

	}
	/// <summary>
	/// Lowers EyeWound2's alpha by 0.2 every 0.8 s by restarting itself, so an opaque wound needs
	/// about four ticks. The colour is rebuilt as white, which replaces any tint on the sprite.
	/// </summary>
	IEnumerator removeRightEyeWounds() {

		yield return new WaitForSeconds (0.8f);

		if (GameObject.Find ("char" + GameManager.Instance.i_selectedChar + "EyeWound2").GetComponent<tk2dSprite> ().color.a > 0.2f) {

			GameObject.Find ("char" + GameManager.Instance.i_selectedChar + "EyeWound2").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, GameObject.Find ("char" + GameManager.Instance.i_selectedChar + "EyeWound2").GetComponent<tk2dSprite> ().color.a - 0.2f);

			StartCoroutine (removeRightEyeWounds ());

		} else {

			GameObject.Find ("eyeDroperParticle1").particleSystem.Stop();
			GameObject.Find ("dropSound").audio.Stop();

			// Alpha is forced to 0 so a leftover of 0.2 or less cannot stay visible.
			GameObject.Find ("char" + GameManager.Instance.i_selectedChar + "EyeWound2").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);

				iTween.RotateTo (GameObject.Find ("eyeDroper"), iTween.Hash
				                 ("z",0f,
				 "time",0.7f,
				 "EaseType",iTween.EaseType.linear,
				 "islocal",true,
				 "delay",1f));

				// The 2.1 s delay starts this move after the rotate back (1 s delay plus 0.7 s)
				// has ended.
				iTween.MoveTo (GameObject.Find ("eyeDroper"), iTween.Hash
				               ("x",0.1624128f,"y",1.483804f,
				 "time",0.7f,
				 "EaseType",iTween.EaseType.easeInBack,
				 "islocal",true,
				 "delay",2.1f,
				 "oncomplete","woodenNailRemoverAction4",
				 "oncompletetarget",gameObject));

		}
	}

	/// <summary>
	/// Tilts again over the second eye; woodenNailRemoverAction5 then starts its drip and fade.
	/// </summary>
	void woodenNailRemoverAction4() {

		iTween.RotateTo (GameObject.Find ("eyeDroper"), iTween.Hash
		                 ("z",90f,
		 "time",0.7f,
		 "EaseType",iTween.EaseType.linear,
		 "islocal",true,
		 "delay",0.1f,
		 "oncomplete","woodenNailRemoverAction5",
		 "oncompletetarget",gameObject));

	}

	void woodenNailRemoverAction5() {
		
		GameObject.Find ("eyeDroperParticle2").particleSystem.Play();
		GameObject.Find ("dropSound").audio.Play();
		StartCoroutine (removeLeftEyeWounds ());
		
	}
	/// <summary>
	/// Same fade as removeRightEyeWounds, applied to EyeWound1; afterwards the dropper goes back
	/// down to the tray row and woodenNailRemoverAction10 runs.
	/// </summary>
	IEnumerator removeLeftEyeWounds() {
		
		yield return new WaitForSeconds (0.8f);
		
		if (GameObject.Find ("char" + GameManager.Instance.i_selectedChar + "EyeWound1").GetComponent<tk2dSprite> ().color.a > 0.2f) {
			
			GameObject.Find ("char" + GameManager.Instance.i_selectedChar + "EyeWound1").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, GameObject.Find ("char" + GameManager.Instance.i_selectedChar + "EyeWound1").GetComponent<tk2dSprite> ().color.a - 0.2f);
			
			StartCoroutine (removeLeftEyeWounds ());
			
		} else {
			
			GameObject.Find ("eyeDroperParticle2").particleSystem.Stop();
			GameObject.Find ("dropSound").audio.Stop();
			
			GameObject.Find ("char" + GameManager.Instance.i_selectedChar + "EyeWound1").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
			
			iTween.RotateTo (GameObject.Find ("eyeDroper"), iTween.Hash
			                 ("z",0f,
			 "time",0.7f,
			 "EaseType",iTween.EaseType.linear,
			 "islocal",true,
			 "delay",1f));
			
			iTween.MoveTo (GameObject.Find ("eyeDroper"), iTween.Hash
			               ("x",0.7510328f,"y",-3.868599f,
			 "time",0.7f,
			 "EaseType",iTween.EaseType.easeInBack,
			 "islocal",true,
			 "delay",2.5f,
			 "oncomplete","woodenNailRemoverAction10",
			 "oncompletetarget",gameObject));
			
		}

	}

	/// <summary>
	/// Restores the dropper's resting scale and tilt, advances to tool 4 and scales in
	/// teethCleanDialog. enableFirsttool runs only after the dialog appears, so the brush cannot be
	/// dragged before it.
	/// </summary>
	void woodenNailRemoverAction10() {

		GameObject.Find ("eyeDroper").transform.localScale = new Vector3 (0.6f,0.6f,1f);
		iTween.RotateTo (GameObject.Find ("eyeDroper"), iTween.Hash
		                 ("z",323.45f,
		 "time",0.2f,
		 "EaseType",iTween.EaseType.linear,
		 "islocal",true,
		 "delay",0f));

		toolNumber = toolNumber + 1;

		GameObject.Find ("starParticles").particleSystem.Play ();
		GameObject.Find ("endSound").audio.Play ();


		iTween.ScaleTo(GameObject.Find ("teethCleanDialog"), iTween.Hash
		               ("x",1f,"y",1f,
		 "EaseType",iTween.EaseType.easeOutBack,
		 "islocal",true,
		 "delay",1.5f,
		 "oncomplete","enableFirsttool",
		 "oncompletetarget",gameObject));
	}

	/// <summary>
	/// Removes dragging from woundRemover and slides it to local x 9.752701.
	/// browCatWoundRemoverAction2 then adds one to toolNumber and brings tonsilPlucker in before
	/// enableFirsttool, so running this path also shifts which tool comes next.
	/// </summary>
	public void browCatWoundRemoverAction1() {

	
		Destroy (GameObject.Find ("woundRemover").GetComponent<Drag> ());

		iTween.MoveTo (GameObject.Find ("woundRemover"), iTween.Hash
		               ("x",9.752701f,
		 "time",0.7f,
		 "EaseType",iTween.EaseType.easeInBack,
		 "islocal",true,
		 "delay",0.5f,
		 "oncomplete","browCatWoundRemoverAction2",
		 "oncompletetarget",gameObject));
	}

	/// <summary>
	/// Stops the brushing bubbles and returns the brush to the tray at x 1.95; sprayAction2 then
	/// clears the tears and plays the reward.
	/// </summary>
	public void sprayAction1(){

		GameObject.Find ("teethBubbleParticle1").particleSystem.Stop();
		GameObject.Find ("teethBubbleParticle2").particleSystem.Stop();

	
		iTween.MoveTo (GameObject.Find ("teethBrush"), iTween.Hash
		               ("x",1.95f,"y",-3.922f,
		 "time",0.7f,
		 "EaseType",iTween.EaseType.easeInBack,
		 "islocal",true,
		 "delay",0.5f,
		 "oncomplete","sprayAction2",
		 "oncompletetarget",gameObject));

	}
	void sprayAction2() {

		GameObject.Find ("tearParticle1").particleSystem.Stop();
		GameObject.Find ("tearParticle2").particleSystem.Stop();
		GameObject.Find ("tearParticle12").particleSystem.Stop();
		GameObject.Find ("tearParticle22").particleSystem.Stop();

		GameObject.Find ("char" + GameManager.Instance.i_selectedChar + "EyeWater1").transform.localScale = new Vector3(0f,0f,1);
		GameObject.Find ("char" + GameManager.Instance.i_selectedChar + "EyeWater2").transform.localScale = new Vector3(0f,0f,1);

		GameObject.Find ("starParticles").particleSystem.Play ();
		GameObject.Find ("endSound").audio.Play ();

		// The dialog closes after 3.1 s, then sprayAction3 clears the tray row.
		iTween.ScaleTo(GameObject.Find ("teethCleanDialog"), iTween.Hash
		               ("x",0f,"y",0f,
		 "EaseType",iTween.EaseType.easeInBack,
		 "islocal",true,
		 "delay",3.1f,
		 "oncomplete","sprayAction3",
		 "oncompletetarget",gameObject));

	}

	void browCatWoundRemoverAction2() {

		toolNumber = toolNumber + 1;

		GameObject.Find ("starParticles").particleSystem.Play ();
		GameObject.Find ("endSound").audio.Play ();

		iTween.MoveTo (GameObject.Find ("tonsilPlucker"), iTween.Hash
		               ("y",-0.53f,
		 "EaseType",iTween.EaseType.easeOutBack,
		 "islocal",true,
		 "delay",0.1f,
		 "oncomplete","enableFirsttool",
		 "oncompletetarget",gameObject));

	}

	/// <summary>
	/// Drops all four first-phase tools to y -6.97 with the same 0.4 s stagger as their entry;
	/// sprayAction4 then shrinks the trays in the same order.
	/// </summary>
	void sprayAction3() {

		iTween.MoveTo (GameObject.Find ("tissueBox"), iTween.Hash
		               ("y",-6.97f,
		 "EaseType",iTween.EaseType.easeInBack,
		 "islocal",true,
		 "delay",0.5f));

		iTween.MoveTo (GameObject.Find ("injection"), iTween.Hash
		               ("y",-6.97f,
		 "EaseType",iTween.EaseType.easeInBack,
		 "islocal",true,
		 "delay",0.9f));

		iTween.MoveTo (GameObject.Find ("eyeDroper"), iTween.Hash
		               ("y",-6.97f,
		 "EaseType",iTween.EaseType.easeInBack,
		 "islocal",true,
		 "delay",1.3f));

		iTween.MoveTo (GameObject.Find ("teethBrush"), iTween.Hash
		               ("y",-6.97f,
		 "EaseType",iTween.EaseType.easeInBack,
		 "islocal",true,
		 "delay",1.7f,
		 "oncomplete","sprayAction4",
		 "oncompletetarget",gameObject));

	}

	void sprayAction4() {

		iTween.ScaleTo(GameObject.Find ("btnTray1"), iTween.Hash
		               ("x",0f,"y",0f,
		 "time",0.8f,
		 "easetype",iTween.EaseType.easeInBack,
		 "looptype",iTween.LoopType.none,
		 "delay",0.7f));
		
		iTween.ScaleTo(GameObject.Find ("btnTray2"), iTween.Hash
		               ("x",0f,"y",0f,
		 "time",0.8f,
		 "easetype",iTween.EaseType.easeInBack,
		 "looptype",iTween.LoopType.none,
		 "delay",1f));
		
		iTween.ScaleTo(GameObject.Find ("btnTray3"), iTween.Hash
		               ("x",0f,"y",0f,
		 "time",0.8f,
		 "easetype",iTween.EaseType.easeInBack,
		 "looptype",iTween.LoopType.none,
		 "delay",1.3f));
		
		iTween.ScaleTo(GameObject.Find ("btnTray4"), iTween.Hash
		               ("x",0f,"y",0f,
		 "time",0.8f,
		 "easetype",iTween.EaseType.easeInBack,
		 "looptype",iTween.LoopType.none,
		 "delay",1.6f,
		 "oncomplete","sprayAction5",
		 "oncompletetarget",gameObject));

	}

	void sprayAction5() {

		// Brings the nozel in; sprayAction6 then moves toolNumber from 4 to 5 so the nozel becomes
		// draggable.
		iTween.MoveTo (GameObject.Find ("nozel"), iTween.Hash
		               ("x",0.7683725f,"y",-7.843416f,
		 "EaseType",iTween.EaseType.easeOutBack,
		 "islocal",true,
		 "delay",0.3f,
		 "oncomplete","sprayAction6",
		 "oncompletetarget",gameObject));

	}
	void sprayAction6() {
		toolNumber = toolNumber + 1;
		enableFirsttool ();
	}
	public void nozelAction() {

			StartCoroutine (nozelAction2());

	}

	/// <summary>
	/// After 1 s the inner-nose dialog is moved to the origin and given noseInnerScript, and the
	/// dirt remover slides in; nozelAction3 then enables tool 6.
	/// </summary>
	IEnumerator nozelAction2() {
		yield return new WaitForSeconds (1f);


		GameObject.Find ("noseInnerPartDialog").transform.localPosition = new Vector3(0f,0f,1);

		GameObject.Find ("noseInnerPartDialog").AddComponent<noseInnerScript>();

		iTween.MoveTo (GameObject.Find ("dirtRemover"), iTween.Hash
		               ("x",-2.548196f,"y",-8.603052f,
		 "EaseType",iTween.EaseType.easeOutBack,
		 "islocal",true,
		 "delay",0.3f,
		 "oncomplete","nozelAction3",
		 "oncompletetarget",gameObject));
	}


	void nozelAction3() {
		toolNumber = toolNumber + 1;

		enableFirsttool ();
	}
	/// <summary>
	/// Ends the dust step: hides its instruction, silences the spray sound and ring particles,
	/// removes dragging and sends the remover off. The dirt remover, pimple remover, scissors and
	/// germ killer all leave to the same local point.
	/// </summary>
	public void dustRemoverAction() {

		GameObject.Find ("dustRemoverInstruction").transform.localScale = new Vector3(0f,0f,1f);

		GameObject.Find ("spraySound").audio.Stop();

		GameObject.Find ("ringParticles").particleSystem.Stop();
		Destroy (GameObject.Find ("dirtRemover").GetComponent<Drag>());

		iTween.MoveTo (GameObject.Find ("dirtRemover"), iTween.Hash
		               ("x",-3.466408f,"y",-13.91271f,
		 "EaseType",iTween.EaseType.easeInBack,
		 "islocal",true,
		 "delay",0.3f,
		 "oncomplete","dustRemoverAction2",
		 "oncompletetarget",gameObject));



	}
	void dustRemoverAction2() {
		
		// The pimple remover and the scissors enter at the same local spot; dustRemoverAction3
		// then enables tool 7.
		iTween.MoveTo (GameObject.Find ("pimpleRemover"), iTween.Hash
		               ("x",-2.021448f,"y",-3.977451f,
		 "EaseType",iTween.EaseType.easeOutBack,
		 "islocal",true,
		 "delay",0.3f,
		 "oncomplete","dustRemoverAction3",
		 "oncompletetarget",gameObject));
		
	}
	void dustRemoverAction3() {
		toolNumber = toolNumber + 1;
		enableFirsttool ();
	}



	/// <summary>
	/// Same exit pattern as dustRemoverAction; the scissors come in next and pimpleRemoverAction3
	/// enables tool 8.
	/// </summary>
	public void pimpleRemoverAction1() {
		
		
		Destroy (GameObject.Find ("pimpleRemover").GetComponent<Drag>());
		
		iTween.MoveTo (GameObject.Find ("pimpleRemover"), iTween.Hash
		               ("x",-3.466408f,"y",-13.91271f,
		 "EaseType",iTween.EaseType.easeInBack,
		 "islocal",true,
		 "delay",0.3f,
		 "oncomplete","pimpleRemoverAction2",
		 "oncompletetarget",gameObject));
		
		
		
	}
	void pimpleRemoverAction2() {
		
		iTween.MoveTo (GameObject.Find ("sciesor"), iTween.Hash
		               ("x",-2.021448f,"y",-3.977451f,
		 "EaseType",iTween.EaseType.easeOutBack,
		 "islocal",true,
		 "delay",0.3f,
		 "oncomplete","pimpleRemoverAction3",
		 "oncompletetarget",gameObject));
		
	}
	void pimpleRemoverAction3() {
		toolNumber = toolNumber + 1;
		enableFirsttool ();
	}

	/// <summary>
	/// Scissor sound and animation are stopped before dragging is removed, so neither keeps running
	/// while the scissors leave.
	/// </summary>
	public void sciesorAction() {

		GameObject.Find ("scissorSound").audio.Stop();


		GameObject.Find ("sciesor").GetComponent<tk2dSpriteAnimator> ().Stop ();
		Destroy (GameObject.Find ("sciesor").GetComponent<Drag>());

		iTween.MoveTo (GameObject.Find ("sciesor"), iTween.Hash
		               ("x",-3.466408f,"y",-13.91271f,
		 "EaseType",iTween.EaseType.easeInBack,
		 "islocal",true,
		 "delay",0.3f,
		 "oncomplete","sciesorAction2",
		 "oncompletetarget",gameObject));

		
		
	
	}
	void sciesorAction2() {		

		// Brings the germ killer in; sciesorAction4 then enables tool 9, the last one.
		iTween.MoveTo (GameObject.Find ("germKiller"), iTween.Hash
		               ("x",-2.308776f,"y",-8.111551f,
		 "EaseType",iTween.EaseType.easeOutBack,
		 "islocal",true,
		 "delay",0.3f,
		 "oncomplete","sciesorAction4",
		 "oncompletetarget",gameObject));
		
	}
	void sciesorAction4() {
		toolNumber = toolNumber + 1;
		enableFirsttool ();
	}

	/// <summary>
	/// Final tool: stops its sound, parks the nozel lower down, removes dragging and sends the germ
	/// killer out before germKillerAction2 closes the treatment.
	/// </summary>
	public void germKillerAction() {

		GameObject.Find ("lazerSound").audio.Stop();

		GameObject.Find ("nozel").transform.localPosition = new Vector3(0.8961159f,-10.65377f,1);

		Destroy (GameObject.Find ("germKiller").GetComponent<Drag>());
		
		iTween.MoveTo (GameObject.Find ("germKiller"), iTween.Hash
		               ("x",-3.466408f,"y",-13.91271f,
		 "EaseType",iTween.EaseType.easeInBack,
		 "islocal",true,
		 "delay",0.3f,
		 "oncomplete","germKillerAction2",
		 "oncompletetarget",gameObject));
		
	}

	/// <summary>
	/// Marks the treatment done, which ends the cough loop after its current wait, then slides the
	/// inner-nose dialog to x -7.18 and shows the next button.
	/// </summary>
	void germKillerAction2() {

		isTreatmentDone = true;

		GameObject.Find ("noseInnerPartDialog").transform.localPosition = new Vector3(-7.18f,0f,1);

		stopHandAnim ();

		showNextBtn ();
	}

	IEnumerator germKillerAction3() {
		yield return new WaitForSeconds (2.5f);
		
		GameObject.Find ("noseInnerPartDialog").transform.localPosition = new Vector3(-7.18f,0f,1);
		
	}

	void showNextBtn() {
		
		// Slides the next button to x 2.44 in 0.3 s.
		iTween.MoveTo (GameObject.Find ("nextBatn"), iTween.Hash
		               ("x",2.44f,
		 "time",0.3f,
		 "easetype",iTween.EaseType.easeOutBounce));

	}
	void backBTnAction() {

		// Scene build index 3; nextBtnAction loads index 5. Both are build indices, so reordering
		// the scene list changes where they lead.
		Application.LoadLevel (3);
	}
	void nextBtnAction() {
		Application.LoadLevel (5);
	}
}
