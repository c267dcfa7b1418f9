using UnityEngine;

public class LaserGunCollision : MonoBehaviour {
	bool isGerm1Remove = false;
	bool isGerm2Remove = false;
	bool isGerm3Remove = false;
	bool isGerm4Remove = false;
	bool isGerm5Remove = false;
	bool isGerm6Remove = false;
	bool isGerm7Remove = false;
	bool isGerm8Remove = false;
	bool isGerm9Remove = false;
	bool isGerm10Remove = false;

	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter2D (Collider2D other) {
		Debug.Log("Trigger " + other.gameObject.name);
		if(other.gameObject.name == "outerFat1"){
			GameObject.Find("fatBurnSound").audio.Play();
			GameObject.Find("fatBurnParticles").particleSystem.transform.position = new Vector3(other.gameObject.transform.position.x,other.gameObject.transform.position.y, 0);
			GameObject.Find("fatBurnParticles").particleSystem.Play();
			
			Destroy(other);
			iTween.ScaleTo(other.gameObject,iTween.Hash("x",0f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
			isGerm1Remove = true;			
		}else if(other.gameObject.name == "outerFat2"){
			GameObject.Find("fatBurnSound").audio.Play();
			GameObject.Find("fatBurnParticles").particleSystem.transform.position = new Vector3(other.gameObject.transform.position.x,other.gameObject.transform.position.y, 0);
			GameObject.Find("fatBurnParticles").particleSystem.Play();
			
			Destroy(other);
			iTween.ScaleTo(other.gameObject,iTween.Hash("x",0f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
			isGerm2Remove = true;			
		}else if(other.gameObject.name == "outerFat3"){
			GameObject.Find("fatBurnSound").audio.Play();
			GameObject.Find("fatBurnParticles").particleSystem.transform.position = new Vector3(other.gameObject.transform.position.x,other.gameObject.transform.position.y, 0);
			GameObject.Find("fatBurnParticles").particleSystem.Play();
			
			Destroy(other);
			iTween.ScaleTo(other.gameObject,iTween.Hash("x",0f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
			isGerm3Remove = true;			
		}else if(other.gameObject.name == "outerFat4"){
			GameObject.Find("fatBurnSound").audio.Play();
			GameObject.Find("fatBurnParticles").particleSystem.transform.position = new Vector3(other.gameObject.transform.position.x,other.gameObject.transform.position.y, 0);
			GameObject.Find("fatBurnParticles").particleSystem.Play();
			
			Destroy(other);
			iTween.ScaleTo(other.gameObject,iTween.Hash("x",0f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
			isGerm4Remove = true;			
		}else if(other.gameObject.name == "outerFat5"){
			GameObject.Find("fatBurnSound").audio.Play();
			GameObject.Find("fatBurnParticles").particleSystem.transform.position = new Vector3(other.gameObject.transform.position.x,other.gameObject.transform.position.y, 0);
			GameObject.Find("fatBurnParticles").particleSystem.Play();
			
			Destroy(other);
			iTween.ScaleTo(other.gameObject,iTween.Hash("x",0f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
			isGerm5Remove = true;			
		}else if(other.gameObject.name == "outerFat6"){
			GameObject.Find("fatBurnSound").audio.Play();
			GameObject.Find("fatBurnParticles").particleSystem.transform.position = new Vector3(other.gameObject.transform.position.x,other.gameObject.transform.position.y, 0);
			GameObject.Find("fatBurnParticles").particleSystem.Play();
			
			Destroy(other);
			iTween.ScaleTo(other.gameObject,iTween.Hash("x",0f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
			isGerm6Remove = true;			
		}else if(other.gameObject.name == "outerFat7"){
			GameObject.Find("fatBurnSound").audio.Play();
			GameObject.Find("fatBurnParticles").particleSystem.transform.position = new Vector3(other.gameObject.transform.position.x,other.gameObject.transform.position.y, 0);
			GameObject.Find("fatBurnParticles").particleSystem.Play();
			
			Destroy(other);
			iTween.ScaleTo(other.gameObject,iTween.Hash("x",0f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
			isGerm7Remove = true;			
		}else if(other.gameObject.name == "outerFat8"){
			GameObject.Find("fatBurnSound").audio.Play();
			GameObject.Find("fatBurnParticles").particleSystem.transform.position = new Vector3(other.gameObject.transform.position.x,other.gameObject.transform.position.y, 0);
			GameObject.Find("fatBurnParticles").particleSystem.Play();
			
			Destroy(other);
			iTween.ScaleTo(other.gameObject,iTween.Hash("x",0f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
			isGerm8Remove = true;			
		}else if(other.gameObject.name == "outerFat9"){
			GameObject.Find("fatBurnSound").audio.Play();
			GameObject.Find("fatBurnParticles").particleSystem.transform.position = new Vector3(other.gameObject.transform.position.x,other.gameObject.transform.position.y, 0);
			GameObject.Find("fatBurnParticles").particleSystem.Play();
			
			Destroy(other);
			iTween.ScaleTo(other.gameObject,iTween.Hash("x",0f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
			isGerm9Remove = true;			
		}else if(other.gameObject.name == "outerFat10"){
			GameObject.Find("fatBurnSound").audio.Play();
			GameObject.Find("fatBurnParticles").particleSystem.transform.position = new Vector3(other.gameObject.transform.position.x,other.gameObject.transform.position.y, 0);
			GameObject.Find("fatBurnParticles").particleSystem.Play();
			
			Destroy(other);
			iTween.ScaleTo(other.gameObject,iTween.Hash("x",0f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
			isGerm10Remove = true;			
		}


		if(isGerm1Remove && isGerm2Remove && isGerm3Remove && isGerm4Remove && isGerm5Remove && isGerm6Remove && isGerm7Remove && isGerm8Remove && isGerm9Remove && isGerm10Remove){
			GameObject.Find("lazerGunSound").audio.Stop();
		}
	
	}
	// Update is called once per frame
	void Update () {
	
	}
}
