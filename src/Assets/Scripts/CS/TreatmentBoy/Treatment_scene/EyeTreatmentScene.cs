/*
 * Runs a scripted treatment sequence in which tools slide into view one at a time and only the
 * current one is made draggable. Start slides the tray in, and each iTween oncomplete callback,
 * named by string and sent to this object, chains to the next step; public methods end a tool's
 * turn. toolCount is the shared step counter that enableFirsttool reads to choose which object
 * gets a Drag component, so each step raises it before that method runs. Two self-restarting
 * coroutines loop a sound and an eye blink indefinitely.
 */
using UnityEngine;
using System.Collections;

public class EyeTreatmentScene : MonoBehaviour {

	/// <summary>
	/// Step counter read by enableFirsttool: 1 is the germ killer, 2 the thermometer, 3 the cloth,
	/// and 4 to 8 the bandages one to five.
	/// </summary>
	private int toolCount;
	/// <summary>
	/// Index of the bandage currently shown; showNextBandage raises it together with toolCount,
	/// which keeps toolCount equal to bandageCount plus 3 from the bandage stage on.
	/// </summary>
	private int bandageCount=1;
	/// <summary>
	/// Starting position of the hand hint used by playHandAnim; because these fields are public,
	/// Inspector values override these defaults.
	/// </summary>
	public float xPos=1.647816f;
	public float yPos=.8964903f;

	void Start () {
		// Resets the shared cut flags on the GameManager singleton, so values set before this
		// scene do not carry into it.
		GameManager.Instance.isCut1Done=false;
		GameManager.Instance.isCut2Done=false;
		GameManager.Instance.isCut3Done=false;
		GameManager.Instance.isCut4Done=false;
		GameManager.Instance.isCut5Done=false;
		toolCount=1;
		bandageCount=1;
		// A sorting order of 50 draws these particle effects above renderers with lower orders in
		// the same sorting layer.
		GameObject.Find("starParticles").particleSystem.renderer.sortingOrder=50;
		GameObject.Find("sprayParticle").particleSystem.renderer.sortingOrder=50;
		GameObject.Find("germParticles").particleSystem.renderer.sortingOrder=50;
		// Zero alpha hides these sprites while keeping them in the scene.
		GameObject.Find("rectSprite2").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
		GameObject.Find("sprayParticle").particleSystem.Stop();
		// Zero x and y scale hides the closed-head sprite; thermameterAction2 hides it again and
		// shows the open head.
		GameObject.Find("char2headclose").transform.localScale=new Vector3(0.0f,0.0f,1.0f);
		GameObject.Find("boxSprite").GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);		
		
		iTween.RotateTo(GameObject.Find("char2Tail"),iTween.Hash("z",30.0f,"time",1.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"islocal",true,"delay",0.5f));

		// This is the entry of the chain: when the tray lands, showFirlTool runs on this object.
		// iTween finds callbacks by name, so renaming any method named in an oncomplete string
		// silently breaks the sequence.
		iTween.MoveTo(GameObject.Find("Tray"),iTween.Hash("x",-4.224981f,"EaseType",iTween.EaseType.easeOutBounce,"islocal",true,"delay",0.1f,"oncomplete","showFirlTool","oncompletetarget",gameObject));

		// Disabled so the cloth box detects no contacts until its collider is re-enabled.
		GameObject.Find("clothbox").GetComponent<BoxCollider2D>().enabled=false;

		playGermAnimation();
		StartCoroutine(eyeAnimation());
		StartCoroutine(dogSound());
		GameObject.Find("dogSound").audio.Play();

		ShowAds.Instance.ShowLeadboltAlert ();
	}
	/// <summary>
	/// Replays the dogSound audio every 10.4 seconds by starting a fresh copy of itself after each
	/// wait, so it never ends on its own.
	/// </summary>
	IEnumerator dogSound()
	{
		yield return new WaitForSeconds(10.4f);
		GameObject.Find("dogSound").audio.Play();
		StartCoroutine(dogSound());
	}

	void showFirlTool()
	{
		// Slides the germ killer into place, then enableFirsttool makes it draggable because
		// toolCount is still 1.
		iTween.MoveTo(GameObject.Find("germKiller123"),iTween.Hash("y",-.53f,"EaseType",iTween.EaseType.easeOutBack,"islocal",true,"delay",0.1f,"oncomplete","enableFirsttool","oncompletetarget",gameObject));
	}
	void enableFirsttool()
	{

			// Adds Drag only to the object for the current step, and a count outside 1 to 8 adds
			// nothing. Each call adds another component, so it should run once per step.
			if(toolCount==1)
			{
				// Stops only the current playback; the dogSound coroutine keeps replaying it every
				// 10.4 seconds.
				GameObject.Find("dogSound").audio.Stop();
				GameObject.Find("germKiller123").AddComponent<Drag>();
			}
			else if(toolCount==2)
			{
				GameObject.Find("thermameter1").AddComponent<Drag>();
			}
			else if(toolCount==3)
			{
				GameObject.Find("cloth").AddComponent<Drag>();
			}
			else if(toolCount==4)
			{
				GameObject.Find("bandage1").AddComponent<Drag>();
			}
			else if(toolCount==5)
			{
				GameObject.Find("bandage2").AddComponent<Drag>();
			}
			else if(toolCount==6)
			{
				GameObject.Find("bandage3").AddComponent<Drag>();
			}
			else if(toolCount==7)
			{
				GameObject.Find("bandage4").AddComponent<Drag>();
			}
			else if(toolCount==8)
			{
				GameObject.Find("bandage5").AddComponent<Drag>();
			}
		
	}
	public void playHandAnim()
	{
		Debug.Log("in hand animation");
		// Places the hand at xPos, yPos and ping-pongs it 0.2 units down and back at constant
		// speed until stopHandAnim runs.
		GameObject.Find("handInstruction").transform.position=new Vector3(xPos,yPos,0);
		GameObject.Find("handInstruction").transform.localScale=new Vector3(1.0f,1.0f,1.0f);
		iTween.MoveTo(GameObject.Find("handInstruction"),iTween.Hash("y",GameObject.Find("handInstruction").transform.position.y-.2,"speed",0.7f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	public void stopHandAnim()
	{
		// Stop ends the looping tween, and zero scale hides the hand.
		iTween.Stop(GameObject.Find("handInstruction"));
		GameObject.Find("handInstruction").transform.localScale=new Vector3(0.0f,0.0f,0.0f);
	}
	void Update () {
		
	}

	/// <summary>
	/// Blink loop: closed-eye sprites appear after 1.5 seconds and stay for 0.5 seconds, giving one
	/// blink every 2 seconds, restarted forever like dogSound.
	/// </summary>
	IEnumerator eyeAnimation()
	{
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("char2closeeye1").transform.localScale=new Vector3(1.0f,1.0f,1.0f);
		GameObject.Find("char2closeeye2").transform.localScale=new Vector3(1.0f,1.0f,1.0f);
		GameObject.Find("char21closeeye1").transform.localScale=new Vector3(1.0f,1.0f,1.0f);
		GameObject.Find("char21closeeye2").transform.localScale=new Vector3(1.0f,1.0f,1.0f);

		yield return new WaitForSeconds(0.5f);
		GameObject.Find("char2closeeye1").transform.localScale=new Vector3(0.0f,0.0f,0.0f);
		GameObject.Find("char2closeeye2").transform.localScale=new Vector3(0.0f,0.0f,0.0f);
		GameObject.Find("char21closeeye1").transform.localScale=new Vector3(0.0f,0.0f,0.0f);
		GameObject.Find("char21closeeye2").transform.localScale=new Vector3(0.0f,0.0f,0.0f);
		StartCoroutine(eyeAnimation());
	}
	void playGermAnimation()
	{
		// germ1 to germ4 drift back and forth without end; the child rotations have no loop type,
		// so they run once.
		iTween.MoveTo(GameObject.Find("germ1"),iTween.Hash("y",1.463f,"speed",0.2f,"EaseType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"delay",0.0f));
		iTween.MoveTo(GameObject.Find("germ2"),iTween.Hash("x",-.878f,"speed",0.4f,"EaseType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"delay",0.00f));
		
		iTween.RotateBy(GameObject.Find("germ1").transform.GetChild(0).gameObject,iTween.Hash("z",250.0f,"speed",400.0f,"EaseType",iTween.EaseType.linear,"delay",0.00f));
		iTween.RotateBy(GameObject.Find("germ1").transform.GetChild(1).gameObject,iTween.Hash("z",-250.0f,"speed",400.0f,"EaseType",iTween.EaseType.linear,"delay",0.00f));
		
		iTween.MoveTo(GameObject.Find("germ3"),iTween.Hash("x",.479f,"y",.756f,"speed",0.4f,"EaseType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"delay",0.00f));
		iTween.RotateBy(GameObject.Find("germ3").transform.GetChild(0).gameObject,iTween.Hash("z",250.0f,"speed",300.0f,"EaseType",iTween.EaseType.linear,"delay",0.00f));
		
		iTween.MoveTo(GameObject.Find("germ4"),iTween.Hash("x",0.8026242f,"y",1.327364f,"speed",0.4f,"EaseType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"delay",0.1f));
		iTween.RotateBy(GameObject.Find("germ4").transform.GetChild(0).gameObject,iTween.Hash("z",250.0f,"speed",300.0f,"EaseType",iTween.EaseType.linear,"delay",0.00f));
	}
	public void removeGermKiller()
	{
		// Removing Drag first stops further dragging while the tool slides off screen.
		Destroy(GameObject.Find("germKiller123").GetComponent<Drag>());
		iTween.MoveTo(GameObject.Find("germKiller123"),iTween.Hash("x",6.731882f,"y",-1.264191f,"EaseType",iTween.EaseType.easeOutBounce,"islocal",true,"delay",0.5f,"oncomplete","removerGermKiller2","oncompletetarget",gameObject));
	}
	void removerGermKiller2()
	{
		// toolCount becomes 2, so the enableFirsttool call after the thermometer lands makes the
		// thermometer draggable.
		toolCount+=1;
		GameObject.Find("germKiller123").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("sprayParticle").particleSystem.Stop();
		GameObject.Find("starParticles").particleSystem.Play();
		GameObject.Find("dropSound").audio.Play();
		iTween.MoveTo(GameObject.Find("thermameter1"),iTween.Hash("y",-.3970981f,"EaseType",iTween.EaseType.easeOutBack,"islocal",true,"delay",0.1f,"oncomplete","enableFirsttool","oncompletetarget",gameObject));

	}
	public void thermameterAction1()
	{
		// Sliding the gauge in starts the reading; thermameterAction4 then animates the dot and
		// the gauge marker.
		iTween.MoveTo(GameObject.Find("thermameterGage1"),iTween.Hash("x",3.7217f,"EaseType",iTween.EaseType.easeOutBounce,"islocal",true,"delay",0.1f,"oncomplete","thermameterAction4","oncompletetarget",gameObject));
	}
	void thermameterAction4()
	{
		GameObject.Find("thermameterSound").audio.Play();
		// Both markers take 1.7 seconds after a 0.1 second delay, so they finish 1.8 seconds in.
		iTween.MoveTo(GameObject.Find("dot"),iTween.Hash("x",-1.048356f,"y",-1.348892f,"time",1.7f,"EaseType",iTween.EaseType.linear,"islocal",true,"delay",0.1f));
		iTween.MoveTo(GameObject.Find("gageDot"),iTween.Hash("x",-.02f,"y",1.72f,"time",1.7f,"EaseType",iTween.EaseType.linear,"islocal",true,"delay",0.1f));
		StartCoroutine(thermameterAction2());
	}
	IEnumerator thermameterAction2()
	{
		// The 3 second wait outlasts the 1.8 second marker animation, which leaves the final
		// reading visible for about 1.2 seconds.
		yield return new WaitForSeconds(3.0f);
		// Only this tween carries the callback; the gauge leaves on its own, starting 0.1 seconds
		// earlier.
		iTween.MoveTo(GameObject.Find("thermameter1"),iTween.Hash("x",6.731882f,"y",-1.264191f,"EaseType",iTween.EaseType.easeOutBounce,"islocal",true,"delay",0.5f,"oncomplete","thermamaterAction3","oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("thermameterGage1"),iTween.Hash("x",6.04924f,"EaseType",iTween.EaseType.easeOutBounce,"islocal",true,"delay",0.4f));
		GameObject.Find("thermameter1").transform.localScale=new Vector3(1.0f,1.0f,1.0f);

		GameObject.Find("char2headclose").transform.localScale=new Vector3(0.0f,0.0f,1.0f);
		GameObject.Find("char2head").transform.localScale=new Vector3(1.0f,1.0f,1.0f);
	}
	void thermamaterAction3()
	{
		// toolCount becomes 3, so the cloth becomes draggable once it lands; the bowl arrives with
		// it but never gets Drag.
		toolCount+=1;
		GameObject.Find("starParticles").particleSystem.Play();
		GameObject.Find("dropSound").audio.Play();
		iTween.MoveTo(GameObject.Find("tinctureBowl"),iTween.Hash("x",-3.5145f,"EaseType",iTween.EaseType.easeOutBounce,"islocal",true,"delay",0.5f));
		iTween.MoveTo(GameObject.Find("cloth"),iTween.Hash("x",3.950141f,"EaseType",iTween.EaseType.easeOutBounce,"islocal",true,"delay",0.5f,"oncomplete","enableFirsttool","oncompletetarget",gameObject));

	}
	public void removeWoundCleanerCloth()
	{
		// Hides the hand hint before the cloth and bowl leave; the bowl starts 0.1 seconds before
		// the cloth.
		stopHandAnim();
		Destroy(GameObject.Find("cloth").GetComponent<Drag>());
		iTween.MoveTo(GameObject.Find("cloth"),iTween.Hash("x",5.653002f,"EaseType",iTween.EaseType.easeOutBounce,"islocal",true,"delay",0.5f,"oncomplete","removeWoundCleanerCloth2","oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("tinctureBowl"),iTween.Hash("x",-6.577115f,"EaseType",iTween.EaseType.easeOutBounce,"islocal",true,"delay",0.4f));
	}
	void removeWoundCleanerCloth2()
	{
		// toolCount becomes 4, which matches the first bandage in enableFirsttool.
		toolCount+=1;
		GameObject.Find("starParticles").particleSystem.Play();
		GameObject.Find("dropSound").audio.Play();
		iTween.MoveTo(GameObject.Find("bandage1"),iTween.Hash("x",-3.5145f,"EaseType",iTween.EaseType.easeOutBounce,"islocal",true,"delay",0.5f,"oncomplete","enableFirsttool","oncompletetarget",gameObject));
	}
	public void showNextBandage()
	{
		// Both counters rise together: bandageCount 2 gives toolCount 5, which enableFirsttool
		// maps to bandage2, and so on up to 5 and 8. Calls beyond bandageCount 5 still raise both
		// counters but show nothing.
		bandageCount+=1;
		toolCount+=1;
		
		if(bandageCount==2)
		{
			iTween.MoveTo(GameObject.Find("bandage2"),iTween.Hash("x",-3.5145f,"EaseType",iTween.EaseType.easeOutBounce,"islocal",true,"delay",0.5f,"oncomplete","enableFirsttool","oncompletetarget",gameObject));
		}
		else if(bandageCount==3)
		{
			iTween.MoveTo(GameObject.Find("bandage3"),iTween.Hash("x",-3.5145f,"EaseType",iTween.EaseType.easeOutBounce,"islocal",true,"delay",0.5f,"oncomplete","enableFirsttool","oncompletetarget",gameObject));
		}
		else if(bandageCount==4)
		{
			iTween.MoveTo(GameObject.Find("bandage4"),iTween.Hash("x",-3.5145f,"EaseType",iTween.EaseType.easeOutBounce,"islocal",true,"delay",0.5f,"oncomplete","enableFirsttool","oncompletetarget",gameObject));
		}
		else if(bandageCount==5)
		{
			iTween.MoveTo(GameObject.Find("bandage5"),iTween.Hash("x",-3.5145f,"EaseType",iTween.EaseType.easeOutBounce,"islocal",true,"delay",0.5f,"oncomplete","enableFirsttool","oncompletetarget",gameObject));
		}
	}
	public void bandageAction()
	{
		// Raises toolCount without bringing in a new tool; the finishing effects play and the next
		// button appears instead.
		toolCount+=1;
		GameObject.Find("starParticles").particleSystem.Play();
		GameObject.Find("dropSound").audio.Play();
		showNextBtn();
	}
	void showNextBtn()
	{
		GameObject.Find("manSound").audio.Play();
		// Slides the next button to its on-screen x position in 0.3 seconds.
		iTween.MoveTo(GameObject.Find("nextBatn"),iTween.Hash("x",4.042183f,"time",0.3f,"easetype",iTween.EaseType.easeOutBounce));

	}
	/// <summary>
	/// Loads scenes by build index here and in nextBtnAction, so reordering the build scene list
	/// changes where both buttons go.
	/// </summary>
	void backBtnAction()
	{
		Application.LoadLevel(1);
	}
	void nextBtnAction()
	{
		Application.LoadLevel(6);
	}
}
