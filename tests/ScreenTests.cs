/*
 * Checks the store, the tutorial, and the timed effects of the loading and trophy screens. The
 * store part relies on InAppBilling answering unpaid until AnswerPaid is called, and on each paid
 * pack being saved to the prefs file at once.
 */
using System.IO;
using Holoville.HOTween;
using UnityEngine;
using Xunit;

public class ScreenTests : GameTest
{
	[Fact]
	public void StoreShowsTheCoinsAndCreditsAPackOnlyWhenPaid()
	{
		Play("wait 5");
		PlayerPrefs.SetInt("TOTAL_COINS", 70);
		Play("Intro Btn_Endless", "wait 3.1", "Ball Btn_Store", "wait 2.1");
		Assert.Equal("70", Text("CoinsText"));
		Assert.Equal("70", Text("CoinsBText"));
		Assert.True(Find("Fade").GetComponent<tk2dSprite>().color.a < 0.05f);

		// An unpaid answer leaves the coins at 70. Once paid, the 1500 pack makes 1570 in both
		// texts and in the saved file.
		Play("Store PurchaseCoinPack500");
		Assert.Contains("Billing: coins_500 answered unpaid", Output);
		Assert.Equal("70", Text("CoinsText"));
		Assert.Equal(70, PlayerPrefs.GetInt("TOTAL_COINS"));

		InAppBilling.Instance.AnswerPaid();
		Play("Store PurchaseCoinPack1500");
		Assert.Equal("1570", Text("CoinsText"));
		Assert.Equal("1570", Text("CoinsBText"));
		Assert.Contains("TOTAL_COINS\tint\t1570", File.ReadAllText(PrefsFile));
		Play("Store Btn_Back", "Intro Btn_Endless", "wait 3.1", "Ball Btn_Store", "wait 0.1");
		// The paid answer still holds on a later store visit, so the 100 pack takes 1570 to 1670.
		Play("Store PurchaseCoinPack100");
		Assert.Equal(1670, PlayerPrefs.GetInt("TOTAL_COINS"));
	}

	[Fact]
	public void TutorialLoopsItsHandsUntilClosedAndGoesHome()
	{
		Play("wait 5", "Intro Help", "wait 5");
		Assert.True(HOTween.IsTweening(Find("Hand[0]").transform) && HOTween.IsTweening(Find("Hand[1]").transform));
		Play("Tutorial StartGame");
		Assert.False(Active("Parent"));
		Play("Tutorial Home");
		Assert.Equal("02_Intro_Screen", Application.loadedLevelName);
	}

	[Fact]
	public void EffectsCheerSpinSnowAndDropTheCaptions()
	{
		Play("wait 5", "Intro Btn_Endless", "wait 0.04");
		Assert.Equal(-180, Find("Spinner").transform.rotation.eulerAngles.z);
		Play("wait 3.06");
		Play("wait 0.3");
		Assert.NotEqual(0, Find("crowdImage").transform.localPosition.y);
		Assert.True(Active("CrowdParent"));
		Play("wait 0.3");
		Assert.False(Active("CrowdParent"));

		Find("Trophy").SetActive(true);
		Play("wait 1");
		test celebration = Find("Trophy").GetComponent<test>();
		// One second after the trophy turns on, each animation has its three clips queued in this
		// order.
		Assert.Equal(new[] { "1", "2", "1" }, celebration.Mo.queued);
		Assert.Equal(new[] { "11", "21", "11" }, celebration.Ki.queued);
		Assert.Equal(0, Find("Trophy").transform.localPosition.y);
		Assert.Equal(50, Find("Glow").transform.rotation.eulerAngles.z, 0);
		Play("wait 6.1");
		Assert.True(celebration.Snows[0].isPlaying && celebration.Snows[1].isPlaying);
		Play("wait 8.5");
		// The captions drop one after the other: the first is at -0.675 while the second waits at
		// 0 until two seconds later.
		Assert.Equal(-0.675f, Find("GameTexts[0]").transform.localPosition.y, 3);
		Assert.Equal(0, Find("GameTexts[1]").transform.localPosition.y);
		Play("wait 2");
		Assert.Equal(-0.830f, Find("GameTexts[1]").transform.localPosition.y, 3);
	}
}
