/*
 * Each trigger entry shrinks the entered object, removes its collider so it counts once and plays
 * a sound; the sixth entry calls germKillerAction on the scene.
 */
using UnityEngine;

public class EarCollison : MonoBehaviour {

	private int earWoundCount;
	void Start () {
		earWoundCount=0;
	}
	
	void OnTriggerEnter2D (Collider2D other) {

		iTween.ScaleTo(GameObject.Find(other.gameObject.name),iTween.Hash("x",0.0f,"y",0.0f,"time",0.5f,"EaseType",iTween.EaseType.linear,"islocal",true,"delay",0.1f));

		Destroy(other);
		earWoundCount+=1;
		GameObject.Find("shockSound").audio.Play();
		if(earWoundCount==6)
		{
			GameObject.Find ("treatmentScene").GetComponent<treatmentScene>().germKillerAction();
		}
	}
	
	void Update () {
		
	}
}
