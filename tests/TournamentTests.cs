/*
 * Follows the trophy tournament from team and overs selection through the simulated group and the
 * schedule to the matches, the semi-final, the final and the trophy. SelectTeam fills
 * Intro_Screen's static fixtures, results and semifinalists, which the schedule and later matches
 * read. That is why the tests reach a match through ToSchedule or ToMatch instead of setting those
 * statics. Match tests score with Score and Miss, then check Ball's and GameConstants' counters,
 * the texts and the next level.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TournamentTests : GameTest
{
	[Fact]
	public void TrophyButtonOpensTheTeamPage()
	{
		// 1.1 seconds after the press the team page has slid to x -4, its background is opaque and
		// the banner shows.
		Play("wait 5.5", "Intro Btn_CTrophy", "wait 1.1");
		Assert.True(Active("BackBtn"));
		Assert.Equal(-4, Find("BuildTeam").transform.localPosition.x, 3);
		Assert.Equal(1, Find("BG1").GetComponent<tk2dSprite>().color.a);
		Assert.True(CysaTix.Banner1.IsVisible);
		Assert.True(GameConstants.isTournament);
	}

	[Theory]
	[InlineData("Ind_", 1, "India", "I")]
	[InlineData("Pak_", 2, "Pakistan", "P")]
	[InlineData("SRI", 3, "Srilanka", "S")]
	[InlineData("SA_", 4, "South Africa", "SA")]
	[InlineData("NZ_", 5, "New Zealand", "N")]
	[InlineData("Ban_", 6, "Bangladesh", "B")]
	[InlineData("ENG", 7, "England", "E")]
	[InlineData("Aus_", 8, "Australia", "A")]
	public void SelectTeamSavesHighlightsAndSimulatesTheGroup(string button, int number, string name, string index)
	{
		// Each team button stores a number from 1 to 8, a display name and a short index; the
		// index is what the fixture strings split into.
		Play("wait 5", "Intro Btn_CTrophy", "Intro SelectTeam " + button);
		Assert.Equal(number, GameConstants.TeamSelected);
		Assert.Equal(name, GameConstants.SelectedTeam);
		Assert.Equal(index, GameConstants.TeamIndex);
		Intro_Screen intro = Find("Intro").GetComponent<Intro_Screen>();
		Assert.All(intro.OverButtons.Take(4), b => Assert.True(b.GetComponent<tk2dButton>().enabled));
		for (int i = 0; i < 8; i++) {
			Assert.Equal(i == number - 1, intro.highlight.TeamSelected[i].activeSelf);
			Assert.Equal(i == number - 1, intro.gtable.TeamSelected[i].activeSelf);
		}

		Assert.Equal(3, Intro_Screen.CurrentTeamPositions.Count);
		// Three of the twelve fixtures contain the player's index and are recorded as the player's
		// wins. Every other fixture is won by one of its two teams.
		Assert.All(Intro_Screen.CurrentTeamPositions, i => Assert.Contains(index, Intro_Screen.Fixtures[i].Split('_')));
		Assert.Equal(12, Intro_Screen.CurrentWinResults.Count);
		for (int i = 0; i < 12; i++) {
			string[] teams = Intro_Screen.Fixtures[i].Split('_');
			if (Intro_Screen.CurrentTeamPositions.Contains(i)) Assert.Equal(name, Intro_Screen.CurrentWinResults[i]);
			else Assert.Contains(Intro_Screen.CurrentWinResults[i], new[] { Full(teams[0]), Full(teams[1]) });
		}

		// Three semifinalists, most simulated wins first, never the player's team.
		Assert.Equal(3, Intro_Screen.Semifinals.Count);
		Assert.DoesNotContain(name, Intro_Screen.Semifinals);
		int[] wins = Intro_Screen.Semifinals.Select(t => Intro_Screen.CurrentWinResults.Count(w => w.Replace("Srilanka", "Sri Lanka") == t)).ToArray();
		Assert.True(wins[0] >= wins[1] && wins[1] >= wins[2] && wins[2] >= 1);
		// A team with more wins than the third semifinalist should itself be a semifinalist, so at
		// most three such non-player teams may exist.
		int others = Intro_Screen.CurrentWinResults.Where(w => w != name).Distinct().Count(w => Intro_Screen.CurrentWinResults.Count(x => x == w) > wins[2]);
		Assert.True(others <= 3);
	}

	static string Full(string index)
	{
		// Looks up the position in the parallel arrays, so SA at position 2 gives South Africa. An
		// index not in the list gives -1 and the lookup throws IndexOutOfRangeException.
		return new[] { "England", "India", "South Africa", "Srilanka", "Australia", "Bangladesh", "New Zealand", "Pakistan" }
			[new[] { "E", "I", "SA", "S", "A", "B", "N", "P" }.ToList().IndexOf(index)];
	}

	[Theory]
	[InlineData("5-Overs", 1, 0)]
	[InlineData("10-Overs", 3, 1)]
	[InlineData("15-Overs", 5, 2)]
	[InlineData("20-Overs", 10, 3)]
	public void SelectOversSavesAndHighlightsThenShowsNext(string overs, int saved, int highlighted)
	{
		Play("wait 5", "Intro Btn_CTrophy", "Intro SelectTeam Ind_", "Intro SelectOvers " + overs);
		// 5, 10, 15 and 20 overs store 1, 3, 5 and 10, and the highlight follows the button's
		// position, 0 to 3.
		Assert.Equal(saved, GameConstants.OversSelected);
		HighLighter highlight = Find("HighLighter").GetComponent<HighLighter>();
		for (int i = 0; i < 4; i++) Assert.Equal(i == highlighted, highlight.OversSelected[i].activeSelf);
		Assert.True(Active("NextButton"));
	}

	[Fact]
	public void CharactersPageStaysInATournamentAndOtherwiseLoadsGameplay()
	{
		Play("wait 5", "Intro SelectCharacters");
		// Outside a tournament the characters page loads gameplay through the loading screen.
		// After a fresh start inside a tournament, it stays on the intro until OpenSchedule.
		Assert.Equal("06_Loading", Application.loadedLevelName);
		Assert.Equal("04_Gameplay", Loading.ToLoadScreen);

		Host.Start(PrefsFile);
		Play("wait 5", "Intro Btn_CTrophy", "Intro SelectTeam Ind_", "Intro SelectOvers 5-Overs", "Intro SelectCharacters");
		Assert.Equal("02_Intro_Screen", Application.loadedLevelName);
		Play("Intro OpenSchedule", "wait 3.1");
		Assert.Equal("Schedule", Application.loadedLevelName);
	}

	[Fact]
	public void BackLeavesTheOversPageThenTheTeamPage()
	{
		Play("wait 5", "Intro Btn_CTrophy", "wait 1.1", "Intro SelectTeam Ind_", "Intro SelectOvers 5-Overs", "Intro BackBtnPressed", "wait 1.1");
		// The first back slides the team page from -4 to 0 and keeps the back button. The second
		// takes it to 4, hides the button, fades the background out and hides the banner.
		Assert.Equal(0, Find("BuildTeam").transform.localPosition.x, 3);
		Assert.True(Active("BackBtn"));
		Play("Intro BackBtnPressed", "wait 0.5");
		Assert.Equal(4, Find("BuildTeam").transform.localPosition.x, 3);
		Assert.False(Active("BackBtn"));
		Assert.Equal(0, Find("BG1").GetComponent<tk2dSprite>().color.a);
		Assert.False(CysaTix.Banner1.IsVisible);
	}

	[Fact]
	public void ScheduleColoursTheTeamAndFillsResultsBeforeItsFirstMatch()
	{
		ToSchedule("Ind_", "5-Overs");
		ScheduleFixtures fixtures = Find("Schedule").GetComponent<ScheduleFixtures>();
		// The player's row gets a red of 215 while another team's keeps 1. The first three results
		// come from the simulation, and the fourth, the player's first match, is blank until
		// played.
		Assert.Equal(215f, fixtures.india[2].color.r);
		Assert.Equal(1f, fixtures.pakistan[0].color.r);
		Tournament table = Find("Schedule").GetComponent<Tournament>();
		for (int i = 0; i < 4; i++) Assert.Equal(i < 3 ? Intro_Screen.CurrentWinResults[i] : "", table.ResultTexts[i].text);
		Play("Schedule LoadScene");
		Assert.Equal(1, Tournament.CurrentMatchNo);
		Assert.Equal("04_Gameplay", Application.loadedLevelName);
	}

	[Fact]
	public void MatchOpensWithBothTeamsAndATargetForTheOvers()
	{
		ToSchedule("NZ_", "5-Overs");
		Play("Schedule LoadScene", "wait 0.1");
		Assert.True(Active("Teams"));
		// New Zealand is team 5, so its eleven sits at index 4. Its first opponent is Australia,
		// and the five-over target lands between 18 and 22.
		Assert.True(Find("SelectedTeamEleven[4]").activeSelf);
		Assert.Equal("New Zealand", Text("matchdetails[0]"));
		Assert.True(Find("playingEleven[7]").activeSelf);
		Assert.Equal("Australia", Text("Opposite"));
		Assert.InRange(GameConstants.Target, 18, 22);
		Assert.Equal("NZ", Text("TeamHeader"));
		Play("Ball StartGame");
		Assert.False(Active("Teams"));
		Bowled();
	}

	[Fact]
	public void ReachingTheTargetWinsTheMatch()
	{
		ToMatch("Ind_", "5-Overs");
		// 6, 4, 6 and 6 make 22, which reaches any target from 18 to 22. The last ball can
		// overshoot by at most a six, hence the range up to Target + 6.
		Score("6", "4", "6", "6");
		Assert.Equal("You won the match", Text("Congrats"));
		Assert.Equal(1, GameConstants.MatchesPlayed);
		Assert.Equal(1, Ball.WinCounter);
		Assert.True(Active("RateUsPanel") && Active("ScoreCard"));
		Assert.Contains("Ads: interstitial shown", Output);
		Assert.Equal(Text("Runs"), Text("TotalRuns"));
		Assert.InRange(int.Parse(Text("Runs")), GameConstants.Target, GameConstants.Target + 6);
		Assert.Equal("1", Text("Fours"));
		Assert.True(int.Parse(Text("Sixes")) >= 3);
		Play("Ball LoadSchedule GameCompleted", "wait 3.1");
		Assert.Equal("Schedule", Application.loadedLevelName);
	}

	[Fact]
	public void TheDoubleScorePowerupCreditsTheBatsmanWhatTheTeamGets()
	{
		ToSchedule("Ind_", "5-Overs");
		Play("Schedule LoadScene", "wait 0.1", "Ball Chosepowerup3", "Ball StartGame");
		Score("6", "6");
		Assert.Equal("24", Text("TotalRuns"));
		Assert.Equal("24", Text("PlayerRuns[0]"));
	}

	[Fact]
	public void AnOversEndShowsTheRunsNeededAndPausesUntilResumed()
	{
		ToMatch("Ind_", "10-Overs");
		// 2, 3 and four misses are six balls, one over of a ten-overs match. The score card then
		// shows Target - 5 still needed and holds time at 0 until resumed.
		Score("2", "3");
		Miss(4);
		Play("wait 4.6");
		Assert.True(Active("ScoreCard"));
		Assert.Equal((GameConstants.Target - 5).ToString(), Text("RunTextsNeeded[2]"));
		Assert.Equal("1", Text("OversPlayed"));
		Assert.Equal(0, Time.timeScale);
		Play("Ball LoadSchedule InGame");
		Assert.False(Active("ScoreCard"));
		Assert.Equal(1, Time.timeScale);
		Bowled();
	}

	[Fact]
	public void AllOversWithoutTheTargetLoseAndTheScheduleShowsTheWinner()
	{
		ToMatch("Ind_", "5-Overs");
		// With 5-Overs the innings ends after six missed balls. ballsBowled is left at 0, and
		// Pakistan, India's first opponent, fills the fourth result slot.
		Miss(6);
		Play("wait 4.6");
		Assert.Equal("You lost the match", Text("Congrats"));
		Assert.Equal(1, Ball.LoseCount);
		Assert.Equal(1, GameConstants.MatchesPlayed);
		Assert.Equal(0, Ball.ballsBowled);
		Play("Ball LoadSchedule GameCompleted", "wait 3.1");
		Assert.Equal("Schedule", Application.loadedLevelName);
		Assert.Equal("Pakistan", Find("Schedule").GetComponent<Tournament>().ResultTexts[3].text);
	}

	[Theory]
	[InlineData(5, 0, "02_Intro_Screen")]
	[InlineData(2, 2, "02_Intro_Screen")]
	[InlineData(4, 1, "06_Loading")]
	public void MatchEndGoesToTheScheduleOrAfterFiveMatchesOrTwoLossesToTheIntro(int played, int lost, string level)
	{
		ToMatch("Ind_", "5-Overs");
		// Set after the match loads and before its end is handled. 5 played or 2 lost go back to
		// the intro, while 4 played and 1 lost go through loading towards the schedule.
		GameConstants.MatchesPlayed = played;
		Ball.LoseCount = lost;
		Play("Ball LoadSchedule GameCompleted");
		Assert.Equal(level, Application.loadedLevelName);
	}
}

public class TournamentProgressTests : GameTest
{
	[Fact]
	public void FiveWinsTakeTheSemiFinalAndTheFinalToTheTrophy()
	{
		ToSchedule("Pak_", "5-Overs");
		// Matches 0 to 2 are the group, and the third reaches the semi-finals. Match 3 is the
		// semi-final against the first semifinalist, and match 4 the final against the third.
		string[] congrats = { "You won the match", "You won the match", "You proceed to Semi-finals", "You are into Finals", "You won the Tournament" };
		for (int match = 0; match < 5; match++) {
			if (match > 0) Play("Ball LoadSchedule GameCompleted", "wait 3.1");
			Tournament table = Find("Schedule").GetComponent<Tournament>();
			if (match == 3) {
				Assert.Equal("Pakistan", table.semifinal[0].text);
				Assert.Equal(Intro_Screen.Semifinals[2], table.semifinal[3].text);
			}
			if (match == 4) Assert.Equal(Intro_Screen.Semifinals[2], table.final[0].text);
			Play("Schedule LoadScene", "wait 0.1");
			if (match == 1) Assert.Equal("South Africa", Text("Opposite"));
			if (match == 3) Assert.Equal(Intro_Screen.Semifinals[0], Text("Opposite"));
			if (match == 4) Assert.Equal(Intro_Screen.Semifinals[2], Text("Opposite"));
			Play("Ball StartGame");
			Score("6", "4", "6", "6");
			Assert.Equal(congrats[match], Text("Congrats"));
		}
		// The next button is still hidden at 6.8 seconds and shown by 7.2.
		Assert.Equal(3, Tournament.CurrentMatchNo);
		Assert.True(Active("Trophy"));
		Play("wait 6.8");
		Assert.False(Active("NextButton"));
		Play("wait 0.4");
		Assert.True(Active("NextButton"));
		Play("Ball LoadSchedule GameCompleted");
		Assert.Equal("02_Intro_Screen", Application.loadedLevelName);
	}

	[Fact]
	public void StumpsComeAfterTenBallsAndATournamentGoesOnUntilTenWickets()
	{
		ToMatch("Ind_", "10-Overs");
		Miss(6);
		Play("wait 4.6", "Ball LoadSchedule InGame");
		Miss(4);
		// After ten balls, split six and four around a resume, the stumps are still hidden; the
		// eleventh brings them in.
		Play("wait 2.5");
		Assert.False(Active("Stumps"));
		Miss(1);
		Play("wait 2.5");
		Assert.True(Active("Stumps"));

		Bowled();
		Play("hit Stumps");
		// A hit sets Stump_2 and counts one wicket. 1.7 seconds later the Out caption is at y -5
		// and the stumps are restored.
		Assert.Equal("Stump_2", Find("Stumps").GetComponent<tk2dSprite>().spriteName);
		Assert.Equal("1", Text("wicketText"));
		Play("wait 1.7");
		Assert.Equal(-5, Find("Out").transform.localPosition.y, 3);
		Assert.Equal("Stump", Find("Stumps").GetComponent<tk2dSprite>().spriteName);
		// The twelfth ball ends the second over, so the paused score card must be resumed before
		// the next ball.
		Play("wait 5", "Ball LoadSchedule InGame");
		Bowled();

		// Set to 9 so this hit is the tenth wicket, which loses the match.
		Ball.Wickets = 9;
		Play("hit Stumps", "wait 7");
		Assert.Equal("You lost the match", Text("Congrats"));
		Assert.Equal(1, Ball.LoseCount);
	}
}
