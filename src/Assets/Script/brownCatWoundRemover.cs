/*
 * Counts trigger contacts with this object, shrinking each touched object, swapping the
 * woundRemover sprite and playing a sound, then notifies treatmentScene once 15 contacts have
 * occurred.
 */
using UnityEngine;

public class brownCatWoundRemover : MonoBehaviour {

private int woundCountbrowcat;

	// Use this for initialization
	void Start () {
	
		woundCountbrowcat = 0;
	}

	void OnTriggerEnter2D(Collider2D other) {

		print ("Trigger " + other.gameObject.name);
		
		// Shrinks the touched object to zero scale after a 0.1 second delay.
		iTween.ScaleTo (GameObject.Find (other.gameObject.name), iTween.Hash ("x", 0f, "y", 0f,"EaseType",iTween.EaseType.linear,"islocal", true,"delay",.1f));
		
		GameObject.Find("woundRemover").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("woundRemover").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("cotton stick after blood"));
		
		// Removes only the collider component, so the shrinking object cannot trigger again.
		Destroy (other);
		
		GameObject.Find ("woundRemoverSound").audio.Play ();
		woundCountbrowcat++;
		// Equality fires the action once, on the fifteenth contact.
		if (woundCountbrowcat == 15)
		{
			GameObject.Find ("treatmentScene").GetComponent<treatmentScene>().browCatWoundRemoverAction1();
		}
		
	} 
    
    void Update () {
    }
}
