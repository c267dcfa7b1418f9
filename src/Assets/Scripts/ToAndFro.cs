/*
 * Walks the object back and forth by (xAxis, yAxis), flipping its sprite horizontally at each end,
 * in a coroutine that restarts itself after every round trip.
 */
using UnityEngine;
using System.Collections;

public class ToAndFro : MonoBehaviour
{
	public float xAxis;
	public float yAxis;
	public float time;
	// Use this for initialization
	void Start ()
	{
		StartCoroutine(toandfro());
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	
	IEnumerator toandfro ()
	{
		yield return new WaitForSeconds (0.1f);
		// Each target is computed from the position at the moment the tween starts, so the legs go
		// out by the offset and then back by the same amount.
		iTween.MoveTo (gameObject, iTween.Hash ("x", gameObject.transform.position.x + xAxis, "y", gameObject.transform.position.y + yAxis, "time", time, "easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds (time);
	
		gameObject.GetComponent<tk2dSprite> ().FlipX = !gameObject.GetComponent<tk2dSprite> ().FlipX;

		iTween.MoveTo (gameObject, iTween.Hash ("x", gameObject.transform.position.x - xAxis, "y", gameObject.transform.position.y - yAxis, "time", time, "easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds (time);
		gameObject.GetComponent<tk2dSprite> ().FlipX = !gameObject.GetComponent<tk2dSprite> ().FlipX;
		// Starts a fresh coroutine for the next cycle rather than looping in place.
		StartCoroutine(toandfro());
	}
	void onGems (int i)
	{
		// Makes the object named "gm" plus the number fully transparent; for i=3 it looks up
		// "gm3".
		GameObject.Find ("gm" + i).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
	}
}
