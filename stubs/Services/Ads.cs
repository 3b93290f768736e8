// Stand-in for the AdMob banner and interstitial service and for Android's immersive mode:
// keeps their state and prints a line when it changes. No ad network is reached.
using System;
using UnityEngine;

public enum GADBannerSize { BANNER, MEDIUM_RECTANGLE }

public class AndroidAdMobController
{
	public static AndroidAdMobController Instance = new AndroidAdMobController();
	string bannerId, interstitialId;
	bool interstitialLoaded;

	public void Init(string bannerAdUnitId, string interstitialAdUnitId)
	{
		bannerId = bannerAdUnitId;
		interstitialId = interstitialAdUnitId;
	}

	public GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size) { return new GoogleMobileAdBanner(size); }

	public void LoadInterstitialAd() { interstitialLoaded = true; }

	public void ShowInterstitialAd()
	{
		if (!interstitialLoaded) return;
		interstitialLoaded = false;
		Console.WriteLine("Ads: interstitial shown");
	}
}

/// <summary>Made hidden; prints only when it is shown or hidden anew.</summary>
public class GoogleMobileAdBanner
{
	readonly GADBannerSize size;
	public bool IsVisible { get; private set; }

	public GoogleMobileAdBanner(GADBannerSize bannerSize) { size = bannerSize; }

	public void Show() { Set(true); }
	public void Hide() { Set(false); }

	void Set(bool visible)
	{
		if (IsVisible == visible) return;
		IsVisible = visible;
		Console.WriteLine("Ads: " + size + " banner " + (visible ? "shown" : "hidden"));
	}
}

public class ImmersiveMode
{
	public static ImmersiveMode Instance = new ImmersiveMode();
	public bool IsEnabled { get; private set; }

	public void EnableImmersiveMode()
	{
		if (IsEnabled) return;
		IsEnabled = true;
		Console.WriteLine("Immersive mode on");
	}
}
