/*
 * Shows up to three interstitial ads in turn with the Google Mobile Ads library.
 * RequestInterstitial1 loads the first ad once. Each ShowWerbung call shows the ad for the current
 * count, but only if that ad has loaded, and then blocks further showings. After 35 seconds
 * WerbungTimer lifts the block and loads the next ad unit. After the third ad no timer is started,
 * and the count of 3 matches no branch, so ShowWerbung does nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using GoogleMobileAds.Api;

public class Werbung : MonoBehaviour {
	
	private InterstitialAd interstitial;
	private bool canRequest1 = false;
	private bool canShowWerbung;
	/// <summary>
	/// Number of ads shown so far, from 0 to 3; it picks both the Show method and the unit that the
	/// timer loads.
	/// </summary>
	private int werbungGezeigt;

	// Use this for initialization
	void Start () {
		
		string appId = "YOUR_ADMOB_APP_ID";
		MobileAds.Initialize(appId);
		werbungGezeigt = 0;
		canShowWerbung = true;
		canRequest1 = true;
	}

	private void OnDestroy()
	{
		canRequest1 = true;
		interstitial.Destroy();
	}

	IEnumerator WerbungTimer()
	{
		yield return new WaitForSeconds(35);
		canShowWerbung = true;
		// Here werbungGezeigt is 1 or 2: after the first ad the second unit is loaded, and after
		// the second ad the third.
		if (werbungGezeigt == 1)
		{
			RequestInterstitial2();
		} else
		{
			RequestInterstitial3();
		}
	}

	public void ShowWerbung()
	{
		Debug.Log("ShowWerbung " + canShowWerbung);
		if (canShowWerbung == true)
		{
			if (werbungGezeigt == 0)
			{
				ShowWerbung1();
			}
			else if (werbungGezeigt == 1)
			{
				ShowWerbung2();
			}
			else if (werbungGezeigt == 2)
			{
				ShowWerbung3();
			}
		}
	}
	
	void ShowWerbung1()
	{
		// An ad that has not finished loading leaves the count and the flag unchanged, so a later
		// call retries the same ad.
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
			canShowWerbung = false;
			werbungGezeigt++;
			UnityEngine.Analytics.Analytics.CustomEvent("Werbung1gezeigt");
			StartCoroutine(WerbungTimer());
		}
	}

	void ShowWerbung2()
	{
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
			canShowWerbung = false;
			werbungGezeigt++;
			UnityEngine.Analytics.Analytics.CustomEvent("Werbung2gezeigt");
			StartCoroutine(WerbungTimer());
		}
	}

	void ShowWerbung3()
	{
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
			canShowWerbung = false;
			werbungGezeigt++;
			UnityEngine.Analytics.Analytics.CustomEvent("Werbung3gezeigt");
		}
	}


	public void RequestInterstitial1()
	{
		// Only the first call loads an ad; later calls return here.
		if (canRequest1 == false)
		{
			return;
		}
		canRequest1 = false;
		canShowWerbung = true;
		string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID_1";
		// Initialize an InterstitialAd.
		interstitial = new InterstitialAd(adUnitId);

		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
		// Load the interstitial with the request.
		interstitial.LoadAd(request);
		UnityEngine.Analytics.Analytics.CustomEvent("Werbung1Requested");
		Debug.Log("Heeey Int1Requested");
	}
	void RequestInterstitial2()
	{
		
		string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID_2";
		// The previous ad is destroyed before the field is replaced with the next one.
		interstitial.Destroy();
		// Initialize an InterstitialAd.
		interstitial = new InterstitialAd(adUnitId);

		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
		// Load the interstitial with the request.
		interstitial.LoadAd(request);
		UnityEngine.Analytics.Analytics.CustomEvent("Werbung2Requested");
	}
	void RequestInterstitial3()
	{
		string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID_3";
		interstitial.Destroy();
		// Initialize an InterstitialAd.
		interstitial = new InterstitialAd(adUnitId);

		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
		// Load the interstitial with the request.
		interstitial.LoadAd(request);
		UnityEngine.Analytics.Analytics.CustomEvent("Werbung3Requested");

	}
}
