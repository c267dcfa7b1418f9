/*
 * Counts trigger entries: each entry grows the entered object's "Cream" counterpart and shrinks
 * both about three seconds later. The sixth entry advances the treatment scene.
 */
using UnityEngine;

public class CreamCollision : MonoBehaviour {

	private int creamCount;
	void Start () {
		creamCount=0;
	}
	
	void OnTriggerEnter2D (Collider2D other) {

		iTween.ScaleTo(GameObject.Find(other.gameObject.name+"Cream"),iTween.Hash("x",1.0f,"y",1.0f,"time",0.5f,"EaseType",iTween.EaseType.linear,"islocal",true,"delay",0.1f));
		iTween.ScaleTo(GameObject.Find(other.gameObject.name+"Cream"),iTween.Hash("x",0.0f,"y",0.0f,"time",0.5f,"EaseType",iTween.EaseType.linear,"islocal",true,"delay",3.1f));
		iTween.ScaleTo(GameObject.Find(other.gameObject.name),iTween.Hash("x",0.0f,"y",0.0f,"time",0.5f,"EaseType",iTween.EaseType.linear,"islocal",true,"delay",3.1f));

		// Only the collider component is destroyed, so the object stays visible for the delayed
		// shrink but cannot trigger again.
		Destroy(other);
		creamCount+=1;
		GameObject.Find("creamPur").audio.Play();
		if(creamCount==6)
		{
			GameObject.Find ("treatmentScene").GetComponent<treatmentScene>().pimpleRemoverAction1();
		}
	}
	
	void Update () {
		
	}
}
