/*
 * Shows the closing screen for the selected character. It lifts the particles' sort order, reveals
 * char1 or char2 at full scale, shows a Chartboost ad, and starts a repeating blink and a sound
 * delayed by 0.6 s. The home and replay handlers load scenes 0 and 1.
 */
using UnityEngine;
using System.Collections;

public class LastScene : MonoBehaviour {
	// Use this for initialization
	void Start () {
		GameObject.Find("particles").particleSystem.renderer.sortingOrder = 30;
		// Any index other than 1 or 2 leaves both characters' scales unchanged.
		if(GameManager.Instance.i_selectedChar == 1){
			GameObject.Find("char1").transform.localScale = new Vector3(1,1,1);
		}else if(GameManager.Instance.i_selectedChar == 2){
			GameObject.Find("char2").transform.localScale = new Vector3(1,1,1);
		}
		ShowAds.Instance.ShowChartboost();

		StartCoroutine(eyeAnimation());	
		StartCoroutine(playSound());
	}


	IEnumerator playSound(){
		yield return new WaitForSeconds(0.6f);
		GameObject.Find("unbelievable").audio.Play();
	}
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Repeats every 2 s, showing the open-eye sprites for both characters for 0.5 s, whichever
	/// character is visible, before hiding them and restarting itself.
	/// </summary>
	IEnumerator eyeAnimation(){
		yield return new WaitForSeconds(1.5f);
		     
		
		GameObject.Find("char1Openeye1").transform.localScale = new Vector3(0.6f,0.6f, 1);
		GameObject.Find("char2Openeye1").transform.localScale = new Vector3(0.5f,0.5f, 1);
		yield return new WaitForSeconds(0.5f);

		GameObject.Find("char1Openeye1").transform.localScale = new Vector3(0f,0f, 0);
		GameObject.Find("char2Openeye1").transform.localScale = new Vector3(0f,0f, 0);
		     StartCoroutine(eyeAnimation());
	 }

	void homeBtnAction(){
		Application.LoadLevel(0);
	}

	void replayBtnAction(){
		Application.LoadLevel(1);
	}
}
