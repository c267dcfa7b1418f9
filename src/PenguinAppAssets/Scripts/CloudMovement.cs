using UnityEngine;

public class CloudMovement : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// A single 30-second eased drift to x = 12.78, with no loop.
		iTween.MoveTo (gameObject, iTween.Hash ("x", 12.78f,"easeType",iTween.EaseType.easeInOutSine,"time",30f));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
