/*
 * Each trigger entry slides the entering object down out of view and removes its collider; the
 * eighth entry calls treatmentScene's sciesorAction.
 */
using UnityEngine;

public class cutCollision : MonoBehaviour {


		int sciesorCount;
		void Start () {
			sciesorCount=0;
		}
		void OnTriggerEnter2D(Collider2D other){

			iTween.MoveTo(GameObject.Find(other.gameObject.name),iTween.Hash("x",gameObject.transform.position.x,"y",-13.91271,"EaseType",iTween.EaseType.linear ,"islocal",true,"delay",0.3f));
				Destroy(other);
				sciesorCount++;

				if(sciesorCount==8)
				{
						GameObject.Find("treatmentScene").GetComponent<treatmentScene>().sciesorAction();
				}
				
		}


		void Update () {
		}
}
