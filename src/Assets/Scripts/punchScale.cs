using UnityEngine;

public class punchScale : MonoBehaviour
{
	public float x;
	public float y;
	public float time;
	// Use this for initialization
	void Start ()
	{
		// Punches the scale by x and y over time seconds and repeats forever.
		iTween.PunchScale (gameObject, iTween.Hash ("x", x, "y", y, "time", time, "loopType", iTween.LoopType.loop));
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
