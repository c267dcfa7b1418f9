// Stand-in for the game's ad service (Leadbolt, Chartboost, AdMob): each call logs the ad it names; no ad is shown.
using UnityEngine;

public class ShowAds
{
	static readonly ShowAds instance = new ShowAds ();

	public static ShowAds Instance { get { return instance; } }

	public void ShowLeadboltAlert ()
	{
		Debug.Log ("ad: Leadbolt alert asked to show (stand-in: no ad)");
	}

	public void ShowChartboost ()
	{
		Debug.Log ("ad: Chartboost interstitial asked to show (stand-in: no ad)");
	}

	public void ShowAdmobInterstitial ()
	{
		Debug.Log ("ad: AdMob interstitial asked to show (stand-in: no ad)");
	}

	public void InitializeAdmobInterstitial ()
	{
		Debug.Log ("ad: AdMob interstitial asked to load (stand-in: no ad)");
	}
}
