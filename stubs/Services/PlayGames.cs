// Stand-in for Google Play Games services, analytics and cloud messaging: a local player signs
// in at once, scores and achievements are kept here, and each change prints a line.
using System;
using System.Collections.Generic;

public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTED }

public class GooglePlayConnectionResult
{
	public bool IsSuccess;
	public int code;
}

public class GooglePlayConnection
{
	public static GooglePlayConnection Instance = new GooglePlayConnection();
	public static GPConnectionState State = GPConnectionState.STATE_DISCONNECTED;
	public static event Action<GooglePlayConnectionResult> ActionConnectionResultReceived;

	public void Connect()
	{
		if (State != GPConnectionState.STATE_CONNECTED) {
			State = GPConnectionState.STATE_CONNECTED;
			Console.WriteLine("Play Games: local player signed in");
		}
		// Every call reports success, even when already signed in. A real sign-in waits on the
		// service and can fail.
		if (ActionConnectionResultReceived != null) ActionConnectionResultReceived(new GooglePlayConnectionResult { IsSuccess = true });
	}
}

public class GooglePlayManager
{
	public static GooglePlayManager Instance = new GooglePlayManager();
	public readonly Dictionary<string, long> Scores = new Dictionary<string, long>();
	public readonly List<string> Achievements = new List<string>();

	public void ShowAchievementsUI() { Console.WriteLine("Play Games: achievements shown"); }

	public void ShowLeaderBoardById(string leaderboardId) { Console.WriteLine("Play Games: leaderboard " + leaderboardId + " shown"); }

	public void UnlockAchievement(string achievementName)
	{
		if (Achievements.Contains(achievementName)) return;
		Achievements.Add(achievementName);
		Console.WriteLine("Play Games: achievement " + achievementName + " unlocked");
	}

	/// <summary>Keeps the best score of each board.</summary>
	public void SubmitScoreById(string leaderboardId, long score)
	{
		long best;
		if (Scores.TryGetValue(leaderboardId, out best) && best >= score) return;
		Scores[leaderboardId] = score;
		Console.WriteLine("Play Games: score " + score + " kept on " + leaderboardId);
	}
}

public class AndroidGoogleAnalytics
{
	public static AndroidGoogleAnalytics Instance = new AndroidGoogleAnalytics();
	public bool IsTracking { get; private set; }

	public void StartTracking()
	{
		if (IsTracking) return;
		IsTracking = true;
		Console.WriteLine("Analytics: tracking started");
	}

	public void SendEvent(string category, string action, string label)
	{
		Console.WriteLine("Analytics: event " + category + "/" + action + "/" + label);
	}
}

public class GoogleCloudMessageService
{
	public static GoogleCloudMessageService Instance = new GoogleCloudMessageService();
	public bool IsRegistered { get; private set; }

	public void Init() { IsRegistered = true; }
}
