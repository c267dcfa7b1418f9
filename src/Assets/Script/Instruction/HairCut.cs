/*
 * Runs a step-by-step treatment sequence in which tools slide onto the screen one at a time and
 * are then enabled for the player. Start resets the state, stops the particle effects, starts the
 * idle animations and slides in the tray, whose completion begins the chain. Each tool's arrival
 * tween calls enableBtns by name, and enableBtns reads toolCount to decide which tool becomes
 * interactive. Each step's completion handler adds one to toolCount, plays the stars and the drop
 * sound, and brings in the next tool. The order is stethoscope, bandage, lotion tube, then ice
 * cube, after which the next button appears.
 */
using UnityEngine;
using System.Collections;

public class HairCut : MonoBehaviour {
	/// <summary>
	/// World position where playHandAnim places the pointing hand; enableBtns overwrites it before
	/// the bandage step.
	/// </summary>
	public float xPos = 3.440526f;
	public float yPos = 0.8964903f;
	/// <summary>
	/// Step index read by enableBtns; each step's completion handler adds one, so 0 enables the
	/// stethoscope, 1 the bandage, 2 the lotion tube and 3 the ice cube.
	/// </summary>
	int toolCount = 1;
	// Use this for initialization

	void Start () {
  		GameManager.Instance.hairNumber = 0;
		// Start resets the step index to 0, so the field's initial value of 1 is never used by
		// enableBtns.
		toolCount = 0;
		// Alpha 0 hides rectSprite while keeping its white tint.
		GameObject.Find("rectSprite").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);

  		// Sorting order 50 draws these effects above sprites with lower orders; each effect except
  		// the stars is stopped so it plays only when its step starts it.
  		GameObject.Find("starParticles").particleSystem.renderer.sortingOrder = 50;
		GameObject.Find("eyeDrop1").particleSystem.renderer.sortingOrder = 50;
  		GameObject.Find("eyeDrop1").particleSystem.Stop();
		
		GameObject.Find("iceSmoke").particleSystem.renderer.sortingOrder = 50;
		GameObject.Find("iceSmoke").particleSystem.Stop();

		GameObject.Find("germParticles").particleSystem.renderer.sortingOrder = 50;
		GameObject.Find("germParticles").particleSystem.Stop();

		// Swings the tail to local z 15 and back, looping indefinitely.
		iTween.RotateTo(GameObject.Find("char3Tail"),iTween.Hash("z",15f,"time",1.5f,"easetype",iTween.EaseType.linear, "looptype" , iTween.LoopType.pingPong,"islocal",true,"delay",0.5f));

		// The tray bounces to x -4.22, then calls showFirlTool, which starts the tool chain.
		iTween.MoveTo(GameObject.Find("Tray"),iTween.Hash("x",-4.224981f, "EaseType",iTween.EaseType.easeOutBounce,"islocal",true, "delay",0.1f,"oncomplete", "showFirlTool", "oncompletetarget",gameObject));
		
		ShowAds.Instance.ShowLeadboltAlert();

		playEyeAnim();
		GameObject.Find("puppyDog").audio.Play();
		// After 0.5 s the bandage collider is switched off, so it cannot be tapped until
		// enableBtns reaches step 1.
		StartCoroutine(disableBandageBtn());

	}

	IEnumerator disableBandageBtn(){
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("bandaage1").GetComponent<BoxCollider>().enabled = false;	
	}
	void showFirlTool(){


		// The stethoscope rises while toolCount is still 0, so the enableBtns call on arrival
		// makes it draggable.
		iTween.MoveTo(GameObject.Find("stethoscop"),iTween.Hash("y",-0.53f, "EaseType",iTween.EaseType.easeOutBack,"islocal",true, "delay",0.1f,"oncomplete", "enableBtns", "oncompletetarget",gameObject));
	}
	
	public void playHandAnim(){
		Debug.Log("in hand animation");
		// Resets the hand to (xPos, yPos) and to full scale, undoing the zero scale set by
		// stopHandAnim.
		GameObject.Find("handInstruction").transform.position = new Vector3(xPos, yPos, 0);
		GameObject.Find("handInstruction").transform.localScale = new Vector3(1f,1f,1f);
		// Bobs the hand 0.2 units below the position just set and back, looping until
		// stopHandAnim.
		iTween.MoveTo(GameObject.Find("handInstruction"), iTween.Hash("y",GameObject.Find("handInstruction").transform.position.y-0.2, "speed",0.7f, "easetype",iTween.EaseType.linear, "looptype" , iTween.LoopType.pingPong));
	}

	public void stopHandAnim(){
		iTween.Stop(GameObject.Find("handInstruction"));	
		// Hiding by zero scale keeps the object active, so GameObject.Find, which returns only
		// active objects, can still find it.
		GameObject.Find("handInstruction").transform.localScale = new Vector3(0,0,0);
	}

	/// <summary>
	/// Loops the closed-eye overlays and the head between their current values and the targets,
	/// giving a blink and a head bob.
	/// </summary>
	public void playEyeAnim(){
		iTween.ScaleTo(GameObject.Find("char3closeeye1"),iTween.Hash("x",1f,"y",1f,"time",0f,"easetype",iTween.EaseType.linear, "looptype" , iTween.LoopType.pingPong,"islocal",true,"delay",1.3f));
		iTween.ScaleTo(GameObject.Find("char3closeeye2"),iTween.Hash("x",1f,"y",1f,"time",0f,"easetype",iTween.EaseType.linear, "looptype" , iTween.LoopType.pingPong,"islocal",true,"delay",1.3f));

		iTween.MoveTo(GameObject.Find("char3head"),iTween.Hash("y",1.309781f,"time",0.8f, "easetype",iTween.EaseType.linear, "looptype" , iTween.LoopType.pingPong,"islocal",true,"delay",0f));
	}

	/// <summary>
	/// Stops the blink, hides the closed eyes and snaps the head to y 1.188 in 0.01 s, so the
	/// character holds still during the eye drops.
	/// </summary>
	public void stopAim(){
		iTween.Stop(GameObject.Find("char3closeeye1"));
		iTween.Stop(GameObject.Find("char3closeeye2"));

		GameObject.Find("char3closeeye1").transform.localScale = new Vector3(0,0,1);
		GameObject.Find("char3closeeye2").transform.localScale = new Vector3(0,0,1);


		iTween.Stop(GameObject.Find("char3head"));
		iTween.MoveTo(GameObject.Find("char3head"),iTween.Hash("y",1.188403f,"time",0.01f, "easetype",iTween.EaseType.linear, "looptype" , iTween.LoopType.none,"islocal",true,"delay",0f));
	}

	IEnumerator eyeAnimation(){
		yield return new WaitForSeconds(1.5f);

		GameObject.Find("char3closeeye1").transform.localScale = new Vector3(1f,1f,1);
		GameObject.Find("char3closeeye2").transform.localScale = new Vector3(1f,1f,1);

		yield return new WaitForSeconds(0.5f);
		GameObject.Find("char3closeeye1").transform.localScale = new Vector3(0f,0f,0);
		GameObject.Find("char3closeeye2").transform.localScale = new Vector3(0f,0f,0);
		StartCoroutine(eyeAnimation());
	}

	// Update is called once per frame
	void Update () {
	
	}

	void enableBtns(){
		if(toolCount == 0){
			GameObject.Find("stethoscop").AddComponent<Drag>();			
		}else if(toolCount == 1){
			// The bandage is tapped rather than dragged, so its collider is re-enabled and the
			// hand moves to (0.65, 1.48) to point at it.
			GameObject.Find("bandaage1").GetComponent<BoxCollider>().enabled = true;	
			xPos = 0.6512939f;
			yPos = 1.480998f;
			playHandAnim();
		}else if(toolCount == 2){
			GameObject.Find("lotionTube").AddComponent<Drag>();		
		}else if(toolCount == 3){
			GameObject.Find("iceCube").AddComponent<Drag>();		
		}else if(toolCount == 4){
			GameObject.Find("CreamTube").AddComponent<Drag>();		
		}else if(toolCount == 5){

		}
	}
	void bandaage1Action(){
		// The collider goes off first, so a second tap cannot restart these tweens; the bandage
		// rises and spins, then after 1.2 s drops to -4.86 and calls stopBandaage1.
		GameObject.Find("bandaage1").GetComponent<BoxCollider>().enabled = false;	
		iTween.MoveTo(GameObject.Find("bandaage1"),iTween.Hash("y",1.08f,"time",0.9f, "EaseType",iTween.EaseType.easeOutBack,"islocal",true, "delay",0.1f));
		iTween.MoveTo(GameObject.Find("bandaage1"),iTween.Hash("y",-4.86f,"time",0.9f, "EaseType",iTween.EaseType.easeInBack,"islocal",true, "delay",1.2f, "oncomplete", "stopBandaage1", "oncompletetarget",gameObject));

		iTween.RotateBy(GameObject.Find("bandaage1"),iTween.Hash("z",360f,"time",0.5f, "EaseType",iTween.EaseType.easeOutBack,"islocal",true, "delay",0.1f));

		iTween.MoveTo(GameObject.Find("bandaage2"), iTween.Hash("y",-5.554793f,"time",0.5f, "EaseType",iTween.EaseType.easeOutBack,"islocal",true, "delay",0.1f));
		stopHandAnim();
	}

	void stopBandaage1(){
		iTween.Stop(GameObject.Find("bandaage1"));
		// Raises toolCount from 1 to 2, so the lotion tube becomes draggable when its arrival
		// tween calls enableBtns.
		toolCount += 1;

		GameObject.Find("starParticles").particleSystem.Play();
		GameObject.Find("dropSound").audio.Play();
		iTween.MoveTo(GameObject.Find("lotionTube"),iTween.Hash("y",-0.53f, "EaseType",iTween.EaseType.easeOutBack,"islocal",true, "delay",0.1f, "oncomplete", "enableBtns", "oncompletetarget",gameObject));
	}

	public void stethoscopAction1(){
		// Shows the heart animation; after 6 s stethoscopAction2 hides it and slides the
		// stethoscope off to x 6.65.
		GameObject.Find("heartBase").transform.localScale = new Vector3(1,1,1);
		GameObject.Find("heart").GetComponent<tk2dSpriteAnimator>().Play();
		StartCoroutine(stethoscopAction2());
	}

	IEnumerator stethoscopAction2(){
		yield return new WaitForSeconds(6f);
		GameObject.Find("heartBase").transform.localScale = new Vector3(0,0,1);
		GameObject.Find("heart").GetComponent<tk2dSpriteAnimator>().Stop();
		iTween.MoveTo(GameObject.Find("stethoscop"),iTween.Hash("x",6.653002f, "EaseType",iTween.EaseType.easeOutBounce,"islocal",true, "delay",0.5f, "oncomplete", "stethoscopAction3", "oncompletetarget",gameObject));
	}	

	void stethoscopAction3(){
		// Raises toolCount from 0 to 1; enableBtns is called directly because the bandage is
		// already on screen.
		toolCount += 1;

		GameObject.Find("starParticles").particleSystem.Play();
		GameObject.Find("dropSound").audio.Play();
		enableBtns();
	}


	public void eyeDroperAction1(){
		// Moves the tube over the eye in 0.7 s, tilts it to 115.91 degrees after 1 s, then starts
		// the drops.
		iTween.MoveTo(GameObject.Find("lotionTube"),iTween.Hash("x",1.515072f,"y", 2.069726f, "time",0.7f, "EaseType",iTween.EaseType.easeInBack, "islocal",true, "delay",0.01f));
		iTween.RotateTo(GameObject.Find("lotionTube"),iTween.Hash("z",115.91f, "time",0.5f,  "EaseType",iTween.EaseType.easeOutBack, "islocal",true, "delay",1f, "oncomplete", "eyeDroperAction2", "oncompletetarget",gameObject));
		stopAim();
	}

	void eyeDroperAction2(){
		GameObject.Find("eyeDrop1").particleSystem.Play();
		GameObject.Find("droperSound").audio.Play();
		StartCoroutine(eyeDroperAction3());	
	}

	IEnumerator eyeDroperAction3(){
		yield return new WaitForSeconds(0.3f);
		// Each 0.3 s tick lowers the infected eye's alpha by 0.1 and schedules another tick.
		// Starting at alpha 1, it stops after about nine ticks, once alpha is 0.1 or less, leaving
		// a faint trace.
		if(GameObject.Find("char3infectedEye").GetComponent<tk2dSprite>().color.a > 0.1f){
			GameObject.Find("char3infectedEye").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f, GameObject.Find("char3infectedEye").GetComponent<tk2dSprite>().color.a - 0.1f);
			StartCoroutine(eyeDroperAction3());
		}else{
			GameObject.Find("eyeDrop1").particleSystem.Stop();
			GameObject.Find("droperSound").audio.Stop();
			playEyeAnim();
			// The tube returns after a 1.9 s delay, while its rotation back to 0 starts at once.
			iTween.MoveTo(GameObject.Find("lotionTube"),iTween.Hash("x",6.653002f,"y", 2.069726f, "time",0.7f, "EaseType",iTween.EaseType.easeInBack, "islocal",true, "delay",1.9f, "oncomplete", "eyeDroperActiom4", "oncompletetarget",gameObject));
			iTween.RotateTo(GameObject.Find("lotionTube"),iTween.Hash("z",0f, "time",0.5f,  "EaseType",iTween.EaseType.easeOutBack, "islocal",true, "delay",0.01f));
		}
	}

	void eyeDroperActiom4(){
		// Raises toolCount from 2 to 3, so the arriving ice cube becomes draggable.
		toolCount += 1;

		GameObject.Find("starParticles").particleSystem.Play();
		GameObject.Find("dropSound").audio.Play();
		iTween.MoveTo(GameObject.Find("iceCube"),iTween.Hash("y",-0.53f, "EaseType",iTween.EaseType.easeOutBack,"islocal",true, "delay",0.1f, "oncomplete", "enableBtns", "oncompletetarget",gameObject));
	}

	public void removeIceCube(){
		// Stops the particle system on the ice cube's first child, raises toolCount to 4, and
		// leads to showNextBtn instead of enableBtns.
		GameObject.Find("iceCube").transform.GetChild(0).particleSystem.Stop();
		toolCount += 1;
		GameObject.Find("starParticles").particleSystem.Play();
		GameObject.Find("dropSound").audio.Play();
		iTween.MoveTo(GameObject.Find("iceCube"),iTween.Hash("x",6.653002f, "time",0.7f, "EaseType",iTween.EaseType.easeInBack,"islocal",true, "delay",0.5f,"oncomplete", "showNextBtn", "oncompletetarget",gameObject));
	}

	void showNextBtn(){
		GameObject.Find("manSound").audio.Play();
		iTween.MoveTo(GameObject.Find("nextBatn"),iTween.Hash("x",4.042183f,"time",0.3f, "easetype",iTween.EaseType.easeOutBounce));
	}

	void backBtnAction(){
		Application.LoadLevel(1);
	}

	void nextBtnAction(){
		// Stores 502 under "char1lock" before loading the scene at build index 6.
		PlayerPrefs.SetInt("char1lock",502);
		Application.LoadLevel(6);
	}
}
