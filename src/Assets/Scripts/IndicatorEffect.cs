/*
 * After a short delay, moves the object to its start plus (xAxis, yAxis) over time seconds and
 * back again in an endless linear ping-pong loop handled by iTween.
 */
using UnityEngine;
using System.Collections;

public class IndicatorEffect : MonoBehaviour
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
		// Start position is read after this delay, when the tween is built.
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (gameObject, iTween.Hash ("x", gameObject.transform.position.x + xAxis, "y", gameObject.transform.position.y + yAxis, "time", time, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
	}
}
