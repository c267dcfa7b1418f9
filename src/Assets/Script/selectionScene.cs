/*
 * Runs the character-selection screen: two characters slide in with a bounce, and when char2's
 * tween finishes, animatBTNs drops the text in and starts a pulsing scale on both. Picking a
 * character stores it in GameManager, plays that character's particles and a sound, turns off both
 * colliders, and loads scene 2 after 1.5 seconds. The back action prepares an interstitial and
 * loads scene 0.
 */
using UnityEngine;
using System.Collections;

public class selectionScene : MonoBehaviour {
	private int ischarcater1;
	
	void Start () {
		iTween.MoveTo(GameObject.Find("char1"),iTween.Hash("x",-1.325178f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.none,"delay",0.3f));
		// Only char2 carries the oncomplete callback; both tweens share a 1 s time and a 0.3 s
		// delay, so it fires once both have landed.
		iTween.MoveTo(GameObject.Find("char2"),iTween.Hash("x",1.186904f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.none,"delay",0.3f,"oncomplete","animatBTNs","oncompletetarget",this.gameObject));
		
		// Sorting order 50 draws both particle systems above sprites with lower orders.
		GameObject.Find ("mainMenuparticles23").particleSystem.renderer.sortingOrder = 50;
		GameObject.Find ("mainMenuparticles2").particleSystem.renderer.sortingOrder = 50;

		ShowAds.Instance.ShowAdmobInterstitial ();
	}
	
	void animatBTNs()
	{

		iTween.MoveTo(GameObject.Find("text"),iTween.Hash("y",-0.6973677f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.none,"delay",0.3f));

		// Scale x swings between its current value and 0.9, each leg taking 0.5 s, giving a pulse.
		iTween.ScaleTo(GameObject.Find("char1"),iTween.Hash("x",0.9f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("char2"),iTween.Hash("x",0.9f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

	}
	void Update () {
	
	}
	
	/// <summary>
	/// Same 2 second blink cycle as the germ scene: closed-eye sprites show at scale 1 for 0.5 s
	/// after 1.5 s open, then the coroutine starts itself again.
	/// </summary>
	IEnumerator eyeAnimation()
	{		
		yield return new WaitForSeconds(1.5f);
		
		GameObject.Find ("char1closeeye1").transform.localScale = new Vector3 (1f, 1f, 1f);
		GameObject.Find ("char1closeeye2").transform.localScale = new Vector3 (1f, 1f, 1f);
		GameObject.Find ("char2closeeye1").transform.localScale = new Vector3 (1f, 1f, 1f);
		GameObject.Find ("char2closeeye2").transform.localScale = new Vector3 (1f, 1f, 1f);

		
		yield return new WaitForSeconds(0.5f);
		
		GameObject.Find ("char1closeeye1").transform.localScale = new Vector3 (0f, 0f, 0f);
		GameObject.Find ("char1closeeye2").transform.localScale = new Vector3 (0f, 0f, 0f);
		GameObject.Find ("char2closeeye1").transform.localScale = new Vector3 (0f, 0f, 0f);
		GameObject.Find ("char2closeeye2").transform.localScale = new Vector3 (0f, 0f, 0f);
		
		StartCoroutine (eyeAnimation ());
	}
	/// <summary>
	/// Turns back on the colliders that the character actions switch off.
	/// </summary>
	void enableBtns()
	{
		GameObject.Find ("char1").GetComponent<BoxCollider> ().enabled=true;
		GameObject.Find ("char2").GetComponent<BoxCollider> ().enabled=true;
	}

	void charater1Action()
	{
		Debug.Log ("character1 button pressed");
		GameObject.Find("mainMenuparticles23").particleSystem.Play ();
		// Stores the enum value as an int on the shared GameManager, so it outlives this scene
		// when level 2 loads.
		GameManager.Instance.i_selectedChar = (int)character.character1;
		GameObject.Find("endSound").audio.Play ();
		// With both colliders off, a second tap cannot overwrite the choice or start a second
		// scene load.
		GameObject.Find ("char1").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("char2").GetComponent<BoxCollider> ().enabled = false;
		StartCoroutine(goToNextScene());
	}
	void charcater2Action()
	{
		Debug.Log ("character2 button pressed");
		GameObject.Find("mainMenuparticles2").particleSystem.Play ();
		GameManager.Instance.i_selectedChar = (int)character.character2;
		GameObject.Find("endSound").audio.Play ();
		GameObject.Find ("char1").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("char2").GetComponent<BoxCollider> ().enabled = false;
		StartCoroutine (goToNextScene ());
	}

	IEnumerator goToNextScene()
	{
		// The 1.5 s wait leaves time for the particles and sound before the scene changes.
		yield return new WaitForSeconds(1.5f);
		ShowAds.Instance.InitializeAdmobInterstitial ();
		Application.LoadLevel (2);
	}
	void backBTNAction()
	{
		ShowAds.Instance.InitializeAdmobInterstitial ();
		Debug.Log ("selection back button");
		Application.LoadLevel (0);
	
	}



}
