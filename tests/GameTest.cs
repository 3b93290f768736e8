using System;
using System.IO;
using Holoville.HOTween;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game the way the program does, with a prefs file of its own,
/// and reads what the game prints.</summary>
public abstract class GameTest : IDisposable
{
	protected readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected GameTest()
	{
		Console.SetOut(output);
		Host.Start(PrefsFile);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(PrefsFile);
	}

	/// <summary>Follows the typed lines as the host does; a line it can't follow fails the test.</summary>
	protected void Play(params string[] lines)
	{
		foreach (string line in lines) Host.Do(line);
	}

	protected string Output { get { return output.ToString(); } }

	protected static GameObject Find(string name) { return Host.Find(name); }

	protected static string Text(string name) { return Find(name).GetComponent<tk2dTextMesh>().text; }

	protected static bool Active(string name) { return Find(name).activeSelf; }

	protected static Ball Ball { get { return Find("Ball").GetComponent<Ball>(); } }

	/// <summary>From the intro through the team, overs and characters pages to the schedule.</summary>
	protected void ToSchedule(string team, string overs)
	{
		Play("wait 5", "Intro Btn_CTrophy", "Intro SelectTeam " + team, "Intro SelectOvers " + overs, "Intro SelectCharacters",
			"Intro OpenSchedule", "wait 3.1");
	}

	protected void ToMatch(string team, string overs)
	{
		ToSchedule(team, overs);
		Play("Schedule LoadScene", "wait 0.1", "Ball StartGame");
	}

	/// <summary>Runs frames until the next ball is bowled.</summary>
	protected void Bowled()
	{
		for (int i = 0; !HOTween.IsTweening(Find("Ball").transform); i++) {
			Assert.True(i < 500, "no ball is bowled");
			Play("wait 0.02");
		}
	}

	/// <summary>Each ball hit to that run marker, then the stats shown.</summary>
	protected void Score(params string[] markers)
	{
		foreach (string marker in markers) {
			Bowled();
			Play("hit Bat", "hit " + marker);
		}
		Play("wait 2.5");
	}

	/// <summary>Lets that many balls go by, until the last one has passed the bat.</summary>
	protected void Miss(int balls)
	{
		for (int i = 0; i < balls; i++) {
			Bowled();
			while (HOTween.IsTweening(Find("Ball").transform)) Play("wait 0.02");
		}
	}
}
