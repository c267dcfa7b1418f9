/*
 * Burns away ten named fat objects when they are touched by 2D triggers, and silences the laser
 * sound once all of them are gone. OnTriggerEnter2D matches the touched object's name against
 * outerFat1 to outerFat10. On a match it plays a shared burn sound, moves one shared particle
 * system to the fat and replays it, removes the fat's collider, shrinks the fat to nothing with
 * iTween, and then sets that fat's flag. After each contact the ten flags are checked together,
 * and the lazerGunSound source is stopped once every flag is set. The flags are never reset, so
 * this state lasts as long as the component does.
 */
using UnityEngine;

public class LaserGunCollision : MonoBehaviour {
	/// <summary>
	/// One flag per fat object, set in OnTriggerEnter2D when the matching outerFat name is touched.
	/// All ten must be true before the laser sound is stopped.
	/// </summary>
	bool isFat1Burnt = false;
	bool isFat2Burnt = false;
	bool isFat3Burnt = false;
	bool isFat4Burnt = false;
	bool isFat5Burnt = false;
	bool isFat6Burnt = false;
	bool isFat7Burnt = false;
	bool isFat8Burnt = false;
	bool isFat9Burnt = false;
	bool isFat10Burnt = false;

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Runs on every trigger entry, including objects that are not fat. The name test is exact and
	/// case sensitive, so an object whose name differs even slightly, such as an instantiated copy
	/// with "(Clone)" appended, matches no branch.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other) {
		Debug.Log("Trigger " + other.gameObject.name);
		if(other.gameObject.name == "outerFat1"){
			GameObject.Find("fatBurnSound").audio.Play();
			// The single fatBurnParticles system is moved to the fat's x and y with z forced to 0
			// before it plays. If two fats burn close together in time, the system replays at the
			// later fat's position.
			GameObject.Find("fatBurnParticles").particleSystem.transform.position = new Vector3(other.gameObject.transform.position.x,other.gameObject.transform.position.y, 0);
			GameObject.Find("fatBurnParticles").particleSystem.Play();
			
			// Destroying only the Collider2D component stops this fat from triggering again. Its
			// GameObject stays so the tween below can shrink it, and Unity defers the removal to
			// the end of the frame.
			Destroy(other);
			// Scales x and y to 0 over 0.5 seconds with a bouncing ease-in; z is left unchanged.
			iTween.ScaleTo(other.gameObject,iTween.Hash("x",0f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
			isFat1Burnt = true;			
		}else if(other.gameObject.name == "outerFat2"){
			GameObject.Find("fatBurnSound").audio.Play();
			GameObject.Find("fatBurnParticles").particleSystem.transform.position = new Vector3(other.gameObject.transform.position.x,other.gameObject.transform.position.y, 0);
			GameObject.Find("fatBurnParticles").particleSystem.Play();
			
			Destroy(other);
			iTween.ScaleTo(other.gameObject,iTween.Hash("x",0f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
			isFat2Burnt = true;			
		}else if(other.gameObject.name == "outerFat3"){
			GameObject.Find("fatBurnSound").audio.Play();
			GameObject.Find("fatBurnParticles").particleSystem.transform.position = new Vector3(other.gameObject.transform.position.x,other.gameObject.transform.position.y, 0);
			GameObject.Find("fatBurnParticles").particleSystem.Play();
			
			Destroy(other);
			iTween.ScaleTo(other.gameObject,iTween.Hash("x",0f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
			isFat3Burnt = true;			
		}else if(other.gameObject.name == "outerFat4"){
			GameObject.Find("fatBurnSound").audio.Play();
			GameObject.Find("fatBurnParticles").particleSystem.transform.position = new Vector3(other.gameObject.transform.position.x,other.gameObject.transform.position.y, 0);
			GameObject.Find("fatBurnParticles").particleSystem.Play();
			
			Destroy(other);
			iTween.ScaleTo(other.gameObject,iTween.Hash("x",0f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
			isFat4Burnt = true;			
		}else if(other.gameObject.name == "outerFat5"){
			GameObject.Find("fatBurnSound").audio.Play();
			GameObject.Find("fatBurnParticles").particleSystem.transform.position = new Vector3(other.gameObject.transform.position.x,other.gameObject.transform.position.y, 0);
			GameObject.Find("fatBurnParticles").particleSystem.Play();
			
			Destroy(other);
			iTween.ScaleTo(other.gameObject,iTween.Hash("x",0f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
			isFat5Burnt = true;			
		}else if(other.gameObject.name == "outerFat6"){
			GameObject.Find("fatBurnSound").audio.Play();
			GameObject.Find("fatBurnParticles").particleSystem.transform.position = new Vector3(other.gameObject.transform.position.x,other.gameObject.transform.position.y, 0);
			GameObject.Find("fatBurnParticles").particleSystem.Play();
			
			Destroy(other);
			iTween.ScaleTo(other.gameObject,iTween.Hash("x",0f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
			isFat6Burnt = true;			
		}else if(other.gameObject.name == "outerFat7"){
			GameObject.Find("fatBurnSound").audio.Play();
			GameObject.Find("fatBurnParticles").particleSystem.transform.position = new Vector3(other.gameObject.transform.position.x,other.gameObject.transform.position.y, 0);
			GameObject.Find("fatBurnParticles").particleSystem.Play();
			
			Destroy(other);
			iTween.ScaleTo(other.gameObject,iTween.Hash("x",0f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
			isFat7Burnt = true;			
		}else if(other.gameObject.name == "outerFat8"){
			GameObject.Find("fatBurnSound").audio.Play();
			GameObject.Find("fatBurnParticles").particleSystem.transform.position = new Vector3(other.gameObject.transform.position.x,other.gameObject.transform.position.y, 0);
			GameObject.Find("fatBurnParticles").particleSystem.Play();
			
			Destroy(other);
			iTween.ScaleTo(other.gameObject,iTween.Hash("x",0f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
			isFat8Burnt = true;			
		}else if(other.gameObject.name == "outerFat9"){
			GameObject.Find("fatBurnSound").audio.Play();
			GameObject.Find("fatBurnParticles").particleSystem.transform.position = new Vector3(other.gameObject.transform.position.x,other.gameObject.transform.position.y, 0);
			GameObject.Find("fatBurnParticles").particleSystem.Play();
			
			Destroy(other);
			iTween.ScaleTo(other.gameObject,iTween.Hash("x",0f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
			isFat9Burnt = true;			
		}else if(other.gameObject.name == "outerFat10"){
			GameObject.Find("fatBurnSound").audio.Play();
			GameObject.Find("fatBurnParticles").particleSystem.transform.position = new Vector3(other.gameObject.transform.position.x,other.gameObject.transform.position.y, 0);
			GameObject.Find("fatBurnParticles").particleSystem.Play();
			
			Destroy(other);
			iTween.ScaleTo(other.gameObject,iTween.Hash("x",0f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
			isFat10Burnt = true;			
		}


		// This check runs after every contact, not only after a match. Once all ten fats are
		// burnt, any later trigger calls Stop on the laser sound again.
		if(isFat1Burnt && isFat2Burnt && isFat3Burnt && isFat4Burnt && isFat5Burnt && isFat6Burnt && isFat7Burnt && isFat8Burnt && isFat9Burnt && isFat10Burnt){
			GameObject.Find("lazerGunSound").audio.Stop();
		}
	
	}
	// Update is called once per frame
	void Update () {
	
	}
}
