using UnityEngine;

/// <summary>
/// Pulses between the starting scale and 0.1 larger, 0.7 s each way, forever. The elastic ease
/// overshoots.
/// </summary>
public class scaleAim : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{			iTween.ScaleTo (gameObject, iTween.Hash ("x", gameObject.transform.localScale.x + .1f, "y", gameObject.transform.localScale.y + .1f, "time", .7f, "loopType", iTween.LoopType.pingPong, "easeType", iTween.EaseType.easeOutElastic));

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
