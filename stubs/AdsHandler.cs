// Stand-in for the ad services (AdMob interstitials and Chartboost), which are not rebuilt: a plain
// singleton like GameManager that says what a player would see.
using UnityEngine;

public class AdsHandler
{
	static AdsHandler instance;
	bool interstitialLoaded;

	AdsHandler() {}

	public static AdsHandler Instance
	{
		get
		{
			if (instance == null) instance = new AdsHandler();
			return instance;
		}
	}

	public void InitializeAdmobInterstitial()
	{
		interstitialLoaded = true;
		Debug.Log("interstitial loaded");
	}

	/// <summary>Shows a loaded interstitial and clears isAdReady, so SoundController counts down again.</summary>
	public void ShowAdmobInterstitial()
	{
		if (!interstitialLoaded)
		{
			Debug.Log("no interstitial loaded");
			return;
		}
		interstitialLoaded = false;
		GameManager.Instance.isAdReady = false;
		Debug.Log("interstitial shown");
	}

	public void ShowChartboost()
	{
		Debug.Log("chartboost shown");
	}
}
