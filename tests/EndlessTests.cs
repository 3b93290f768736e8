/*
 * Plays endless mode from the intro and checks scoring, the wicket, the popups and the powerups
 * through the game's statics, prefs, texts and tweens. GameTest's Bowled and Score wait for the
 * Ball transform to tween before hitting, so whether the ball is held or released shows as whether
 * it is tweening.
 */
using System.Linq;
using Holoville.HOTween;
using UnityEngine;
using Xunit;

public class EndlessTests : GameTest
{
	[Fact]
	public void EndlessPlaysToAWicketThenSavesTheHighScoreAndPaysCoins()
	{
		Play("wait 5.5", "Intro Btn_Endless", "wait 3.1");
		Assert.Equal("04_Gameplay", Application.loadedLevelName);
		Assert.True(Active("UpsPoPUP"));
		Play("wait 3");
		// The UPS popup holds the first ball back: three seconds in, the ball still isn't
		// tweening.
		Assert.False(HOTween.IsTweening(Find("Ball").transform));
		Play("Ball InstallUPS");
		Assert.True(GameConstants.UpsInstalled);
		Assert.Contains("OpenURL market://details?id=com.peltavia.UPS", Output);

		// Sixteen sixes and a four make 100 runs. By then the stumps are up, and the next ball to
		// hit them ends the innings.
		Score(Enumerable.Repeat("6", 16).Concat(new[] { "4" }).ToArray());
		Assert.True(Active("Stumps"));
		Bowled();
		Play("hit Stumps", "wait 6");
		Assert.Equal(100, GameConstants.HighScore);
		Assert.Contains("Play Games: score 100 kept on YOUR_LEADERBOARD_ID", Output);
		Assert.Equal("100", Text("EndlessHighScore[1]"));
		// Stats 2, 1, 3, 4 and 5 read 100, 18, 01, 16 and 20, and the same runs, sixes, four and
		// coins go into the prefs totals.
		Assert.Equal(new[] { "100", "18", "01", "16", "20" }, new[] { 2, 1, 3, 4, 5 }.Select(i => Text("WinScreenStats[" + i + "]")));
		Assert.Equal(20, PlayerPrefs.GetInt("TOTAL_COINS"));
		Assert.Equal(100, PlayerPrefs.GetInt("TOTAL_RUNS"));
		Assert.Equal(16, PlayerPrefs.GetInt("TOTAL_SIXES"));
		Assert.Equal(1, PlayerPrefs.GetInt("TOTAL_FOURS"));
	}

	[Fact]
	public void ClosingTheUpsPopupReleasesTheFirstBallAndAShortInningsPaysNoCoins()
	{
		Play("wait 5", "Intro Btn_Endless", "wait 3.1", "Ball CloseUPSPopUp");
		Assert.False(Active("UpsPoPUP"));
		Assert.False(GameConstants.UpsInstalled);
		Score("6");
		// A six and ten misses leave only 6 runs, which earns no coins but still becomes the high
		// score.
		Miss(10);
		Play("wait 2.5");
		Bowled();
		Play("hit Stumps", "wait 3");
		Assert.Equal("00", Text("WinScreenStats[5]"));
		Assert.Equal(0, PlayerPrefs.GetInt("TOTAL_COINS"));
		Assert.Equal(6, GameConstants.HighScore);
	}

	[Fact]
	public void ATapSwingsAndEachBallPutsTheBatsmanBack()
	{
		Play("wait 5", "Intro Btn_Endless", "wait 3.1", "Ball CloseUPSPopUp");
		Gameplay game = Find("Main Camera").GetComponent<Gameplay>();
		Bowled();
		// The tap sets angle and gives Var a value from 0 to 6. Touching the bat then turns off
		// its collider and clears angle.
		Play("hit 4", "tap");
		Assert.True(game.angle);
		Assert.InRange(game.Var, 0, 6);
		Play("hit Bat");
		Assert.False(Find("Bat").GetComponent<BoxCollider>().enabled);
		Assert.False(game.angle);
		// With the collider off, the repeated bat hit and the later 6 add nothing, so only marker
		// 1 is scored. Once the next ball comes, the collider is back and a 2 makes 3.
		Play("hit Bat", "hit 1", "hit 6");
		Assert.True(HOTween.IsTweening(Find("1").transform));
		Play("wait 2.5");
		Assert.Equal("1", Text("Runs"));
		Assert.True(Find("Bat").GetComponent<BoxCollider>().enabled);
		Score("2");
		Assert.Equal("3", Text("Runs"));
	}

	[Fact]
	public void PowerupsSelectAndClearAndTheDoubleScorePowerupDoublesRuns()
	{
		Play("wait 5", "Intro Btn_Endless", "wait 3.1");
		string[] details = { "Not Out for 10 Balls", "Power Mode (only 6's & 4's)", "Score will be doubled", "Freeze balls for 30 seconds" };
		for (int p = 1; p <= 4; p++) {
			Play("Ball Chosepowerup" + p);
			Assert.Equal(p, Gameplay.PowerupSelected);
			Assert.Equal(details[p - 1], Text("PowerupDetails"));
			Assert.Equal("Coins: 100", Text("PowerupCoinsText"));
			Assert.NotEqual(5, Find("PowerupMarker").transform.localPosition.x);
			// A selected powerup shows its text and cost, moves the marker off x 5 and tints the
			// play button red to 100/255. Choosing it again clears all of this.
			Assert.Equal(100 / 255f, Find("PlayBtnPowerup").GetComponent<tk2dSprite>().color.r, 3);
			Play("Ball Chosepowerup" + p);
			Assert.Equal(0, Gameplay.PowerupSelected);
			Assert.Equal("", Text("PowerupDetails") + Text("PowerupCoinsText"));
			Assert.Equal(5, Find("PowerupMarker").transform.localPosition.x);
			Assert.Equal(1, Find("PlayBtnPowerup").GetComponent<tk2dSprite>().color.r);
		}
		Play("Ball Chosepowerup2", "Ball DeselectPoperup");
		Assert.Equal(0, Gameplay.PowerupSelected);
		PlayerPrefs.SetInt("TOTAL_COINS", 100);
		// With the 100 coins it costs, closing the popup starts play with powerup 3, which doubles
		// the four to 8 and restores the button tint.
		Play("Ball Chosepowerup3", "Ball CloseUPSPopUp");
		Assert.Equal(1, Find("PlayBtnPowerup").GetComponent<tk2dSprite>().color.r);
		Score("4");
		Assert.Equal("8", Text("Runs"));
		Play("Ball Btn_Store", "wait 0.1");
		Assert.Equal("05_Store", Application.loadedLevelName);
	}

	[Fact]
	public void RateUsSavesAndOpensTheStorePageOrCloses()
	{
		Play("wait 5", "Intro Btn_Endless", "wait 3.1");
		Find("RateUsPanel").SetActive(true);
		Play("Ball CloseRateUs");
		// Closing the panel hides it without setting RateUs. Yes saves RateUs and opens the store
		// page.
		Assert.False(Active("RateUsPanel") || GameConstants.RateUs);
		Find("RateUsPanel").SetActive(true);
		Play("Ball RateYes");
		Assert.False(Active("RateUsPanel"));
		Assert.True(GameConstants.RateUs);
		Assert.Contains("OpenURL market://details?id=com.zenrevo.Ctrophy", Output);
	}
}
