/*
 * Drives the challenges screen and challenge games through GameTest's scripted lines, then checks
 * the objects, the loaded level and the saved prefs. ToChallenges puts the unlock count into prefs
 * once the intro is up and before the challenges screen opens. StartChallenge then closes the
 * popup, picks a challenge, waits out the loading screen and closes the ball's challenge panel so
 * play can begin. Each test starts from its own prefs file, so coins and unlocks begin at the
 * game's defaults.
 */
using UnityEngine;
using Xunit;

public class ChallengeTests : GameTest
{
	void ToChallenges(int unlocked)
	{
		Play("wait 5");
		// Set after the five-second wait, once the first-launch defaults are written, so the
		// challenges screen opened next reads this value.
		PlayerPrefs.SetInt("CHALLENGES_UNLOCKED", unlocked);
		Play("Intro Btn_Challenges", "wait 3.1", "wait 0.02");
	}

	void StartChallenge(int unlocked, int number)
	{
		ToChallenges(unlocked);
		Play("Challenges CloseUPSPopUp", "Challenge_" + number + " SetThisChallenge", "wait 3.1", "wait 0.1", "Ball ClosePanel");
	}

	[Fact]
	public void ChallengesScreenUnlocksPagesAndShowsThePopupOnceARun()
	{
		ToChallenges(3);
		for (int n = 1; n <= 4; n++) {
			// With 3 unlocked, buttons 1 to 3 can be pressed and only number 4 shows its lock
			// icon.
			Assert.Equal(n <= 3, Find("Challenge_" + n).GetComponent<tk2dButton>().enabled);
			Assert.Equal(n > 3, Find("Challenge_" + n).GetComponent<Challenges>().LockIcon.activeSelf);
		}
		Assert.True(Active("UpsPopUp"));
		Play("Challenges CloseUPSPopUp", "Challenges Btn_NextPage", "wait 0.6");
		Assert.False(Active("UpsPopUp"));
		// Each page moves the panel 4 units left: -4, then -8, then -12 on the last page, where
		// the right arrow hides.
		Assert.Equal(-4, Find("Panel").transform.localPosition.x, 3);
		Assert.True(Active("LeftArrow"));
		Play("swipe left", "wait 0.6");
		Assert.Equal(-8, Find("Panel").transform.localPosition.x, 3);
		Assert.True(Active("RightArrow"));
		Play("swipe left", "wait 0.6");
		Assert.Equal(-12, Find("Panel").transform.localPosition.x, 3);
		Assert.False(Active("RightArrow"));
		Play("swipe right", "wait 0.6", "Challenges Btn_PreviousPage", "wait 0.6", "Challenges Btn_PreviousPage", "wait 0.6");
		Assert.Equal(0, Find("Panel").transform.localPosition.x, 3);
		Assert.False(Active("LeftArrow"));

		Play("Challenge_4 SetThisChallenge");
		Assert.Contains("Challenge_4's button is disabled", Output);
		Assert.Equal("03_Challenges_Screen", Application.loadedLevelName);

		Play("Challenges Btn_Back", "wait 0.1", "Intro Btn_Challenges", "wait 3.2");
		// The popup showed on the first visit only, so coming back in the same run leaves it
		// hidden.
		Assert.False(Active("UpsPopUp"));
	}

	[Theory]
	[InlineData(5, 0, false)]
	[InlineData(12, -4, true)]
	[InlineData(20, -8, true)]
	[InlineData(30, -12, true)]
	public void ChallengesScreenOpensOnThePageOfTheLastChallenge(int number, float x, bool left)
	{
		Play("wait 5");
		// Set directly as the last challenge, to choose the page the screen opens on. 5 stays on
		// the first page at 0, while 12, 20 and 30 open pages two to four at -4, -8 and -12, with
		// the left arrow shown.
		Gameplay.ChallengeNumber = number;
		Play("Intro Btn_Challenges", "wait 3.2");
		Assert.Equal(x, Find("Panel").transform.localPosition.x);
		Assert.Equal(left, Active("LeftArrow"));
	}

	[Fact]
	public void MeetingTheGoalsCompletesPaysOnceAndUnlocksTheNext()
	{
		ToChallenges(1);
		Play("Challenges CloseUPSPopUp", "Challenge_1 SetThisChallenge");
		Assert.True(Gameplay.IsAChallenge);
		Assert.Equal(1, Gameplay.ChallengeNumber);
		Assert.Equal(6, Gameplay.NoOfBalls);
		Assert.Equal(1, Gameplay.NoOfFours);
		Assert.Equal("06_Loading", Application.loadedLevelName);
		Play("wait 3.1", "wait 0.1");
		Assert.True(Active("ChallengePanel"));
		Assert.Equal("Challenge 1", Text("ChallengeHeader"));
		Assert.Equal("Hit 1 four in 6 balls", Text("ChallengeName"));
		Play("Ball ClosePanel");
		// Challenge 1 asks for one four in six balls, so the first four completes it, pays 20
		// coins and unlocks challenge 2.
		Score("4");
		Play("wait 2");
		Assert.Equal("Challenge Completed", Text("WinScreenStats[0]"));
		Assert.Equal(20, PlayerPrefs.GetInt("TOTAL_COINS"));
		Assert.Equal(2, PlayerPrefs.GetInt("CHALLENGES_UNLOCKED"));

		Play("Ball RestartGame", "wait 0.1", "Ball ClosePanel");
		Score("4");
		Play("wait 2");
		Assert.Equal("Challenge Completed", Text("WinScreenStats[0]"));
		// A replay completes again but pays nothing more and keeps the unlock count at 2.
		Assert.Equal(20, PlayerPrefs.GetInt("TOTAL_COINS"));
		Assert.Equal(2, PlayerPrefs.GetInt("CHALLENGES_UNLOCKED"));

		Play("Ball NextChallenge", "wait 0.1");
		Assert.Equal("Challenge 2", Text("ChallengeHeader"));
	}

	[Fact]
	public void ReachingTheBallLimitShortFailsAndHomeGoesBackToTheChallenges()
	{
		StartChallenge(2, 2);
		Score("6");
		// One six and five misses use up the ball limit, so the challenge fails, pays no coins and
		// unlocks nothing.
		Miss(5);
		Play("wait 3");
		Assert.Equal("Challenge Failed", Text("WinScreenStats[0]"));
		Assert.Equal(0, PlayerPrefs.GetInt("TOTAL_COINS"));
		Assert.Equal(2, PlayerPrefs.GetInt("CHALLENGES_UNLOCKED"));
		Assert.Equal("Btn_Home", Find("WSIntro").GetComponent<tk2dSprite>().spriteName);
		Play("Ball GoToIntro", "wait 3.1");
		Assert.Equal("03_Challenges_Screen", Application.loadedLevelName);
	}

	[Fact]
	public void AFourFailsANoFoursChallengeAndSixBallsCompleteChallengeFive()
	{
		StartChallenge(9, 9);
		Score("6", "4");
		Assert.Equal("Challenge Failed", Text("WinScreenStats[0]"));

		// A fresh start puts the game back at the splash, which is where StartChallenge's opening
		// five-second wait expects to begin.
		Host.Start(PrefsFile);
		StartChallenge(9, 5);
		Miss(6);
		Play("wait 3");
		Assert.Equal("Challenge Completed", Text("WinScreenStats[0]"));
	}

	[Theory]
	[InlineData(21, "4", 60)]
	[InlineData(26, "6", 70)]
	public void AStreakOfFiveCompletesTheStreakChallenges(int number, string marker, int coins)
	{
		StartChallenge(number, number);
		// Four in a row keep the lose screen hidden. The fifth completes the challenge and pays 60
		// coins for challenge 21 (fours) or 70 for challenge 26 (sixes).
		Score(marker, marker, marker, marker);
		Assert.False(Active("LoseScreen"));
		Score(marker);
		Play("wait 3");
		Assert.Equal("Challenge Completed", Text("WinScreenStats[0]"));
		Assert.Equal(coins, PlayerPrefs.GetInt("TOTAL_COINS"));
		Assert.Equal(number + 1, PlayerPrefs.GetInt("CHALLENGES_UNLOCKED"));
	}
}
