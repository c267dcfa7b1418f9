/*
 * Slides this object to the final coordinates with an eased tween and, after the same number of
 * seconds, snaps it back to the initial coordinates and starts again, so it drifts in an endless
 * loop.
 */
using UnityEngine;
using System.Collections;

public class CloudEffect : MonoBehaviour {


	public float initialx, initialy;
	public float finalx, finaly;
	public float time;


	// Use this for initialization
	void Start () {
		moveLeft ();
	}

	void moveLeft(){

		StartCoroutine (reposition ());

		iTween.MoveTo (gameObject, iTween.Hash ("x", finalx,"y",finaly, "time", time, "easeType", iTween.EaseType.easeInOutSine));
	}

	IEnumerator reposition(){

		yield return new WaitForSeconds (time);

		// The wait matches the tween length, so the reset lands just as the move ends.
		gameObject.transform.position = new Vector2 (initialx, initialy);

		moveLeft ();

	}
	// Update is called once per frame
	void Update () {
	
	}
}
