/*
 * Saves a screenshot after hiding the object named buttons. The Instance getter searches the scene
 * for this component on first use and caches the result.
 */
using UnityEngine;

public class CaptureScrn : MonoBehaviour {
	GameObject BtnHome;

	private static CaptureScrn instance;

	//singleton class
	public  static CaptureScrn Instance {
		get {
			
			if (instance == null)
				
			{
				
				instance = (CaptureScrn)FindObjectOfType(typeof(CaptureScrn));
			}

			return instance;
		}
	}
	void Start(){

		// Find only sees active objects, so buttons must be active when Start runs, or the hide
		// and show calls will fail.
		BtnHome = GameObject.Find("buttons");

	}
	public void CaptureButtonUp()
	{
		CaptureScreen ();
	}
	public void disableButtons()
	{
		BtnHome.SetActive(false);
	}

	public void enableButtons()
	{
		Debug.Log("btn visible");
		BtnHome.SetActive(true);
	}

	public void CaptureScreen()
	{
		Debug.Log ("hello");

		// The buttons are hidden before capturing and stay hidden until enableButtons is called.
		disableButtons();
	
		string name="screenshot.png";
		
		Debug.Log ("Inside the capture screen");

		Application.CaptureScreenshot (name);

		Debug.Log ("Application Data-->" + Application.persistentDataPath);

	}

	public void screenShotCapture()
	{
	}
	void Update () {
	
	}
}
