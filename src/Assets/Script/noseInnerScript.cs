/*
 * Animates the germ objects in a scene by name: Start sets six endless ping-pong tweens, some
 * along named iTweenPath paths and some to fixed local targets, then starts a blink loop on the
 * matching blink objects. Every lookup needs a scene object with that exact name. The blink
 * coroutine starts a new copy of itself at its end, so blinking repeats while the component runs.
 */
using UnityEngine;
using System.Collections;

public class noseInnerScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	  // Rocks germ5 to a local z rotation of 30 degrees and back, each leg taking 1.2 seconds,
	  // because pingPong reverses the tween at each end.
	  iTween.RotateTo(GameObject.Find("germ5"),iTween.Hash("z",30f,"time",1.2f,"EaseType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"islocal",true,"delay",0f));

		// germ3 follows the path named germ1Path in world space; path names and object names are
		// not paired by number.
		iTween.MoveTo(GameObject.Find("germ3"),iTween.Hash("path",iTweenPath.GetPath("germ1Path"),"time",2.7f,"EaseType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"islocal",false,"delay",0.1f));
			
		iTween.MoveTo(GameObject.Find("germ2"),iTween.Hash("path",iTweenPath.GetPath("germ2Path"),"time",3.7f,"EaseType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"islocal",false,"delay",0.1f));

		// Only x and y are given, so germ6 keeps its z while moving to this local point and back.
		iTween.MoveTo(GameObject.Find("germ6"),iTween.Hash("x",-0.27f,"y",-1.06f,"time",1.4f,"EaseType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"islocal",true,"delay",0.1f));
		
		iTween.MoveTo(GameObject.Find("germ4"),iTween.Hash("x",1.694194f,"y",0.2544843f,"time",2.4f,"EaseType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"islocal",true,"delay",0.1f));

		iTween.MoveTo(GameObject.Find("germ1"),iTween.Hash("path",iTweenPath.GetPath("germ3Path"),"time",4.7f,"EaseType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"islocal",false,"delay",0.1f));

		StartCoroutine(eyeAnimation ());
	}
	/// <summary>
	/// Each cycle takes 2 seconds: 1.5 s with eyes open, then the blink objects show at scale 1.04
	/// for 0.5 s.
	/// </summary>
	IEnumerator eyeAnimation()
	{
		yield return new WaitForSeconds(1.5f);

		GameObject.Find ("germ1blink").transform.localScale = new Vector3 (1.04f, 1.04f, 1f);
		GameObject.Find ("germ2blink").transform.localScale = new Vector3 (1.04f, 1.04f, 1f);
		GameObject.Find ("germ3blink").transform.localScale = new Vector3 (1.04f, 1.04f, 1f);
		GameObject.Find ("germ4blink").transform.localScale = new Vector3 (1.04f, 1.04f, 1f);
		GameObject.Find ("germ5blink").transform.localScale = new Vector3 (1.04f, 1.04f, 1f);
		GameObject.Find ("germ6blink").transform.localScale = new Vector3 (1.04f, 1.04f, 1f);

		yield return new WaitForSeconds(0.5f);

		// Zero scale hides the blink objects without deactivating them, so GameObject.Find still
		// finds them on the next cycle.
		GameObject.Find ("germ1blink").transform.localScale = new Vector3 ( 0f,  0f,  0f);
		GameObject.Find ("germ2blink").transform.localScale = new Vector3 ( 0f,  0f,  0f);
		GameObject.Find ("germ3blink").transform.localScale = new Vector3 ( 0f,  0f,  0f);
		GameObject.Find ("germ4blink").transform.localScale = new Vector3 ( 0f,  0f,  0f);
		GameObject.Find ("germ5blink").transform.localScale = new Vector3 ( 0f,  0f,  0f);
		GameObject.Find ("germ6blink").transform.localScale = new Vector3 ( 0f,  0f,  0f);

		StartCoroutine (eyeAnimation ());
	}
	// Update is called once per frame
	void Update () {
	
	}
}
