/*
 * Counts objects entering this trigger, plays a burst and a sound for each, shrinks each one away,
 * and calls the treatment scene once the count reaches ten.
 */
using UnityEngine;

public class WoodenNailCollision : MonoBehaviour {

	private int woodenNailCount;

	// Use this for initialization
	void Start () {
		woodenNailCount = 0;
		}

		void OnTriggerEnter2D(Collider2D other) {
			GameObject.Find ("iceCubeParticle").transform.position = new Vector3(other.gameObject.transform.position.x,other.gameObject.transform.position.y,1);
			GameObject.Find ("iceCubeParticle").particleSystem.Play ();

			iTween.ScaleTo (GameObject.Find (other.gameObject.name), iTween.Hash ("x", 0f, "y", 0f,"EaseType",iTween.EaseType.linear,"islocal", true,"delay",.1f));
			// Removes only the entering collider, not its object, so the same nail cannot trigger
			// again while it shrinks.
			Destroy (other);
			GameObject.Find ("boingSound").audio.Play ();
			woodenNailCount++;
			// Exact equality, so the scene action fires once, on the tenth entry; later entries
			// keep counting without calling it again.
			if (woodenNailCount == 10)
			{
				GameObject.Find ("treatmentScene").GetComponent<treatmentScene>().woodenNailRemoveAction();
			}
			
		} 
    
    void Update () {
}
}
