/*
 * Animates the instruction screen for the character index in GameManager.i_selectedChar. That
 * character drops in, and its oncomplete callback brings in the matching text and then the next
 * button. The back and next handlers load scenes 1 and 3 by build index.
 */
using UnityEngine;

public class InstructionScene : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Object names come from the index: with 2, this finds "char2", and showText finds
		// "char2text".
		iTween.MoveTo(GameObject.Find("char"+GameManager.Instance.i_selectedChar),iTween.Hash("y",1.679719f,"time",1f, "easetype",iTween.EaseType.easeOutBounce, "looptype" , iTween.LoopType.none, "delay",0.6f, "oncomplete", "showText", "oncompletetarget",gameObject));
	}

	void showText(){
		iTween.MoveTo(GameObject.Find("char"+GameManager.Instance.i_selectedChar+"text"),iTween.Hash("y",-2.36f,"time",1f, "easetype",iTween.EaseType.easeOutBack, "looptype" , iTween.LoopType.none, "delay",0.6f));
		iTween.MoveTo(GameObject.Find("nextBTN"),iTween.Hash("x",2.31f,"time",1f, "easetype",iTween.EaseType.easeOutBack, "looptype" , iTween.LoopType.none, "delay",3.60f));
	}
	// Update is called once per frame
	void Update () {
	
	}

	void backBTNAction(){
		Application.LoadLevel(1);
	}
	void nextBTNAction(){
		Application.LoadLevel(3);
	}
}
