/*
 * Starts the game as the program does and follows it from the splash through the intro, the
 * loading screen and the intro buttons. Along the way it checks prefs, level names, fades, banners
 * and what the services print. Waits add up from each start, so they mark points on one timeline.
 * Host.Start on the same prefs file begins a second start, which must read back what was saved.
 */
using UnityEngine;
using Xunit;

public class LaunchTests : GameTest
{
	[Fact]
	public void FirstLaunchWritesDefaultsThenOpensTheIntroAndASecondStartKeepsCoins()
	{
		Play("wait 1");
		// One second in, the first-launch defaults are already stored: one challenge unlocked and
		// a coin total key.
		Assert.Equal(1, PlayerPrefs.GetInt("CHALLENGES_UNLOCKED"));
		Assert.True(PlayerPrefs.HasKey("TOTAL_COINS"));
		Assert.Contains("Immersive mode on", Output);
		Assert.False(CysaTix.Banner1.IsVisible || CysaTix.Banner2.IsVisible);
		Assert.Equal("01_Splash", Application.loadedLevelName);
		// At one second the splash is still up with its fade about halfway; by five seconds the
		// intro has loaded.
		Assert.InRange(Find("Fade").GetComponent<tk2dSprite>().color.a, 0.4f, 0.6f);
		Play("wait 4");
		Assert.Equal("02_Intro_Screen", Application.loadedLevelName);

		PlayerPrefs.SetInt("TOTAL_COINS", 40);
		PlayerPrefs.SetInt("CHALLENGES_UNLOCKED", 5);
		PlayerPrefs.Save();
		// Saved before restarting, so the second start finds these keys and must keep them rather
		// than writing defaults again.
		Host.Start(PrefsFile);
		Play("wait 5");
		Assert.Equal(40, PlayerPrefs.GetInt("TOTAL_COINS"));
		Assert.Equal(5, PlayerPrefs.GetInt("CHALLENGES_UNLOCKED"));
	}

	[Fact]
	public void IntroFadesInClearsTheTournamentAndSignsInHalfASecondLater()
	{
		Play("wait 5");
		GameConstants.MatchesPlayed = 3;
		Ball.WinCounter = 2;
		Ball.LoseCount = 1;
		// Going to the challenges and back re-enters the intro, which clears the tournament
		// counters set above.
		Play("Intro Btn_Challenges", "wait 3.1", "Challenges Btn_Back", "wait 0.4");
		Assert.Equal(0, GameConstants.MatchesPlayed);
		Assert.Equal("", GameConstants.SelectedTeam);
		Assert.Equal(0, Ball.WinCounter + Ball.LoseCount);
		// 0.4 seconds after returning the player is still signed out; by 0.6 seconds the sign-in
		// has connected.
		Assert.Equal(GPConnectionState.STATE_DISCONNECTED, GooglePlayConnection.State);
		Play("wait 0.2");
		Assert.Equal(GPConnectionState.STATE_CONNECTED, GooglePlayConnection.State);
		Play("wait 2");
		Assert.True(Find("Fade").GetComponent<tk2dSprite>().color.a < 0.05f);
		Assert.False(CysaTix.Banner1.IsVisible || CysaTix.Banner2.IsVisible);
	}

	[Fact]
	public void LoadingShowsTheRectangleBannerForThreeSecondsThenLoadsTheTarget()
	{
		// The loading screen lasts three seconds. At 2.9 it still shows the rectangle banner, and
		// at 3.1 gameplay has loaded and the banner is gone.
		Play("wait 5", "Intro Btn_Endless", "wait 2.9");
		Assert.Equal("06_Loading", Application.loadedLevelName);
		Assert.True(CysaTix.Banner2.IsVisible);
		Play("wait 0.2");
		Assert.Equal("04_Gameplay", Application.loadedLevelName);
		Assert.False(CysaTix.Banner2.IsVisible);
	}

	[Fact]
	public void IntroExtrasReachTheirPagesAndServices()
	{
		Play("wait 5", "Intro Btn_Leaderboards");
		Assert.Contains("Play Games: local player signed in", Output);
		// A press before sign-in only signs the player in; the leaderboard opens on the press half
		// a second later.
		Assert.DoesNotContain("leaderboard", Output);
		Play("wait 0.5", "Intro Btn_Leaderboards", "Intro Btn_Achievement", "Intro RateUs", "Intro Privacy", "key Escape");
		Assert.Contains("Play Games: leaderboard YOUR_LEADERBOARD_ID shown", Output);
		Assert.Contains("Play Games: achievements shown", Output);
		Assert.Contains("OpenURL market://details?id=com.example.Ctrophy", Output);
		Assert.Contains("OpenURL http://privacy.example/index.html", Output);

		Play("Intro Btn_CTrophy", "Intro SelectTeam Ind_", "Intro SelectOvers 5-Overs", "Intro SelectCharacter");
		// Choosing a character shows the UPS popup each time until UPS is installed, and closing
		// the popup installs nothing.
		Assert.True(Active("UpsPopUp"));
		Play("Intro CloseUPSPopUp");
		Assert.False(Active("UpsPopUp"));
		Assert.False(GameConstants.UpsInstalled);
		Play("Intro SelectCharacter", "Intro InstallUPS");
		Assert.False(Active("UpsPopUp"));
		Assert.True(GameConstants.UpsInstalled);
		Assert.Contains("OpenURL market://details?id=com.example.UPS", Output);
		Play("Intro SelectCharacter");
		Assert.False(Active("UpsPopUp"));

		Play("Intro Help", "wait 0.1");
		Assert.Equal("Tutorial", Application.loadedLevelName);
	}

	[Fact]
	public void CysaTixReachesTheServices()
	{
		Play("wait 5");
		CysaTix.SubmitLeaderboardScore(50);
		// Before sign-in a submitted score is not reported. After GPSSignIn the same 50 is stored
		// on the leaderboard.
		Assert.DoesNotContain("score 50", Output);
		CysaTix.ShowBanner();
		CysaTix.ShowBannerRect();
		Assert.True(CysaTix.Banner1.IsVisible && CysaTix.Banner2.IsVisible);
		CysaTix.HideBannerLevel();
		Assert.True(CysaTix.Banner1.IsVisible && !CysaTix.Banner2.IsVisible);
		CysaTix.HideBanner();
		Assert.False(CysaTix.Banner1.IsVisible);
		CysaTix.ShowInterstitial();
		CysaTix.ShowInterstitial();
		// Each interstitial prints once, so splitting on the line after two calls gives three
		// pieces.
		Assert.Equal(2, Output.Split("Ads: interstitial shown").Length - 1);
		CysaTix.TrackGAEvent("Started", "Game", "x");
		Assert.Contains("Analytics: event Started/Game/x", Output);
		Assert.False(CysaTix.ShowUnityVideoAd());

		CysaTix.GPSSignIn();
		Assert.True(CysaTix.IsGPSConnected());
		Assert.Contains("Connected!", Output);
		CysaTix.SubmitLeaderboardScore(50);
		CysaTix.UnlockAchievement("first_six");
		Assert.Equal(50, GooglePlayManager.Instance.Scores["YOUR_LEADERBOARD_ID"]);
		Assert.Contains("first_six", GooglePlayManager.Instance.Achievements);
	}
}
