using UnityEngine;

public class ButtonEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Pre-tilting by +5 lets the ping-pong swing evenly between +5 and -5.
		gameObject.transform.Rotate (new Vector3 (0, 0, 5));
		iTween.RotateTo (gameObject, iTween.Hash ("z", -5f, "loopType", iTween.LoopType.pingPong, "speed", 45f, "easeType", iTween.EaseType.easeInOutSine));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
