/*
 * Sets up ads, analytics, push messaging and Google Play sign-in at startup, then offers static
 * wrappers that the rest of the game calls. Start keeps this object alive across scene loads and
 * initialises AdMob before calling Init. Init creates both banners hidden and preloads an
 * interstitial. The banner methods use those static banners, so Init must have run before any of
 * them is called. The leaderboard and score calls check the Google Play connection state first.
 */
using UnityEngine;
using System.Collections.Generic;
using Holoville.HOTween.Core;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;
using UnityEngine.Advertisements;

public class CysaTix : MonoBehaviour {
	[Header("Unity Ads ID")]
	public string UnityVideoAdsID;
	public bool IsVideoAdTestMode;
	
	[Header("InApps Purchases")]
	public string Base64Key; 
	public string[] ProductsIAPs;
	
	[Header("Google Mobile Ads")]
	public string BannerID;
	public string InterstitialID;

	/// <summary>
	/// Banner1 is a standard banner at the top centre and Banner2 a medium rectangle at mid-screen;
	/// both stay null until Init runs.
	/// </summary>
	public static GoogleMobileAdBanner Banner1;
	public static GoogleMobileAdBanner Banner2;
	[HideInInspector]
	public static GameObject IAPcallbackGO;
	public void Start()
	{
		DontDestroyOnLoad(gameObject);
		
		// These assignments replace whatever was set in the inspector before AdMob is initialised
		// with BannerID and InterstitialID.
		BannerID = "YOUR_ADMOB_BANNER_ID";
		InterstitialID = "YOUR_ADMOB_INTERSTITIAL_ID";
		UnityVideoAdsID = "YOUR_UNITY_ADS_GAME_ID";

		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");

		AndroidGoogleAnalytics.Instance.StartTracking ();
		
		GoogleCloudMessageService.Instance.Init ();
		
		GooglePlayConnection.ActionConnectionResultReceived += ActionConnectionResultReceived;
		
		// AdMob must be initialised before Init, because Init creates its banners through this
		// same controller.
		AndroidAdMobController.Instance.Init(BannerID, InterstitialID);
		Init(); 
	}
	/// <summary>
	/// Both banners start hidden, so later Show calls reveal them. Loading an interstitial here
	/// gives ShowInterstitial an ad ready on its first call.
	/// </summary>
	public static void Init()
	{
		Banner1 = AndroidAdMobController.Instance.CreateAdBanner (TextAnchor.UpperCenter, GADBannerSize.BANNER);
		Banner2 = AndroidAdMobController.Instance.CreateAdBanner (TextAnchor.MiddleCenter, GADBannerSize.MEDIUM_RECTANGLE);
		Banner1.Hide ();
		Banner2.Hide ();
		AndroidAdMobController.Instance.LoadInterstitialAd ();
	}
	
	
	public static void TrackGAEvent( string category, string action, string label)
	{
		AndroidGoogleAnalytics.Instance.SendEvent (category, action, label);
	}
	/// <summary>
	/// Shows the rewarded zone only when Advertisement reports it is ready; otherwise nothing is
	/// shown and false is returned.
	/// </summary>
	public static bool ShowUnityVideoAd()
	{
		bool state=false;
		if (Advertisement.IsReady()) {
			Advertisement.Show ("rewardedVideoZone", new ShowOptions {
				resultCallback = result => {
					state=true;
				}
			});
		}
		else{
			state=false;
		}
		return state;
	}
	public static void GPSSignIn()
	{
		GooglePlayConnection.Instance.Connect ();
	}
	
	private void HandleNotification( string message, Dictionary<string, object> additionalData, bool isActive )
	{
	}
	/// <summary>
	/// Logs the outcome of connection attempts started by GPSSignIn or ShowLeaderboardUI.
	/// </summary>
	private void ActionConnectionResultReceived(GooglePlayConnectionResult result)
	{
		if(result.IsSuccess) {
			Debug.Log("Connected!");
		} else {
			Debug.Log("Cnnection failed with code: " + result.code.ToString());
		}
		
	}
	public static bool IsGPSConnected()
	{
		return GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED;
	}
	
	public static void ShowAchievementUI() {
		GooglePlayManager.Instance.ShowAchievementsUI();
	}
	
	public static void ShowLeaderboardUI() {
		
		// When not connected, this starts a connection instead of showing the board, so the caller
		// has to call again once the connection succeeds.
		if(IsGPSConnected()) {
			GooglePlayManager.Instance.ShowLeaderBoardById("YOUR_LEADERBOARD_ID");
		} else {
			GooglePlayConnection.Instance.Connect ();
		}

	}
	
	public static void UnlockAchievement(string name) {
		GooglePlayManager.Instance.UnlockAchievement(name);
	}
	
	public static void SubmitLeaderboardScore(int Score) {
		// The score is dropped without a retry when there is no connection.
		if(IsGPSConnected()) {
			GooglePlayManager.Instance.SubmitScoreById("YOUR_LEADERBOARD_ID", Score);
		}
	}
	
	
	
	
	public static void ShowBanner()
	{
		Banner1.Show();
	}
		public static void ShowBannerRect()
		{
				Banner2.Show ();
		}
	/// <summary>
	/// Hides both banners, while HideBannerLevel hides only the rectangle.
	/// </summary>
	public static void HideBanner()
	{
		Debug.Log ("Hidden");
		Banner1.Hide();
		Banner2.Hide ();
	}
	public static void HideBannerLevel()
	{
		Banner2.Hide ();
	}
	
	public static void ShowInterstitial()
	{
		AndroidAdMobController.Instance.ShowInterstitialAd();
		// The next interstitial is requested right after showing, so a later call has one loaded.
		AndroidAdMobController.Instance.LoadInterstitialAd();
	}
	
}
