/*
 * Holds game-wide settings and progress flags for the scenes in one shared object that is not a
 * Unity component, so it lives outside any scene and keeps its values across scene loads. Callers
 * reach it only through Instance, which builds it on first access; every later access returns that
 * same object and its current field values.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameManager
{
		/// <summary>
		/// Starts at 1, with characters two and three locked until something clears the lock flags
		/// below.
		/// </summary>
		public int i_selectedChar = 1;
		public bool EnableRateUs = true;
		public string selectedTatto = string.Empty;
		public bool isChar2Lock = true;
		public bool isChar3Lock = true;
		public string s_DialogObjectName = string.Empty;
		
		private GameObject gameSound;
		
		private static GameManager instance;
		
		public GameObject TestObject;
		public int i_SelectedBandage;
		public bool b_isDressSelected;
		public bool b_isBandageSelected;
		public GameObject buttonsBandage;
		/// <summary>
		/// One flag per cut, all false at first; nothing in this class sets them, so scene scripts
		/// own their progress.
		/// </summary>
		public bool isCut1Done=false;
		public bool isCut2Done=false;
		public bool isCut3Done=false;
		public bool isCut4Done=false;
		public bool isCut5Done=false;
		public int i_SceneNo;

		public bool isBoltGunSet=false;
		public bool isShowerDone=false;

		public bool istinctureWet=false;	

		public bool isTattooSelected;

		//<-----------------------------------Hospital Driect Scene------------------------->
		public bool isThermameterPerforming=false;
		public bool isSecondTimePlay=false;
		public int hairNumber=0;
		//<-----------------------------Hospital Dressing Scene ------------------------->
		public float f_MixingAlpha;
		//<-------------------Hospital Treatement Scene----------------------->
		public bool isJeckDone=false;
		public bool isRotationEnabled=false;
		public bool isFirstTonsilRemoved=false;
		//<---------------------Jungle Scene ------------------------->
		public bool isRectSelected;

		public GameObject TapToEatText;
		public tk2dSprite _SMixture;
		public tk2dSpriteAnimator _SAMixing;
		public tk2dSpriteAnimator _SABlender;
		public List<GameObject> vegetableList;
		public bool b_IsDialogClicked = false;
		
		/// <summary>
		/// Private so the only way to get an object is through Instance.
		/// </summary>
		private GameManager ()
		{
		}
		
		/// <summary>
		/// Lazy creation: the first read allocates the object, and the fields then keep the initial
		/// values written here until changed.
		/// </summary>
		public static GameManager Instance {
			get {
				if (instance == null) {
					instance = new GameManager ();
				}
				return instance;
			}
		}
	
		public void loadADObj ()
		{
		}
	
		public void loaddefaults ()
		{

		}
}
