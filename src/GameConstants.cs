/*
 * Static properties kept in PlayerPrefs hold settings and progress across scenes and sessions.
 * Each setter writes its key and calls PlayerPrefs.Save at once, so every assignment is flushed.
 * Getters read the stored value on each access and keep no cached copy.
 */
using UnityEngine;

public class GameConstants : MonoBehaviour {

	public static int HighScore 
	{
		// A missing integer key reads as 0, so counts, selections and scores start at zero.
		get{return PlayerPrefs.GetInt("HIGH_SCORE");}
		set {PlayerPrefs.SetInt("HIGH_SCORE", value);PlayerPrefs.Save();}
	}
	public static int TeamSelected 
	{
		get { return PlayerPrefs.GetInt ("TEAM_SELECTED");}
		set { PlayerPrefs.SetInt("TEAM_SELECTED",value);PlayerPrefs.Save();}
	}
	public static int OversSelected 
	{
		get { return PlayerPrefs.GetInt ("OVERS_SELECTED");}
		set { PlayerPrefs.SetInt("OVERS_SELECTED",value);PlayerPrefs.Save();}
	}
	public static bool RateUs 
	{
		// Booleans are stored as 1 or 0; a missing key or any stored value other than 1 reads as
		// false.
		get{ return PlayerPrefs.GetInt("RATE_US") == 1;}
		set{ PlayerPrefs.SetInt("RATE_US", value == true ? 1:0);PlayerPrefs.Save();} 
	}

	public static bool FirstTimeUser 
	{
		get{ return PlayerPrefs.GetInt("FIRST_TIME_USER") == 1;}
		set{ PlayerPrefs.SetInt("FIRST_TIME_USER", value == true ? 1:0);PlayerPrefs.Save();}
	}
	public static bool UpsInstalled 
	{
		get{ return PlayerPrefs.GetInt("UPS_INSTALLED") == 1;}
		set{ PlayerPrefs.SetInt("UPS_INSTALLED", value == true ? 1:0);PlayerPrefs.Save();} 
	}
	public static bool isTournament 
	{
		get{ return PlayerPrefs.GetInt("IS_TOURNAMENT") == 1;}
		set{ PlayerPrefs.SetInt("IS_TOURNAMENT", value == true ? 1:0);PlayerPrefs.Save();}
	}
	public static int OversCompleted 
	{
		get { return PlayerPrefs.GetInt ("OVERS_COMPLETED");}
		set { PlayerPrefs.SetInt("OVERS_COMPLETED",value);PlayerPrefs.Save();}
	}
	public static string SelectedTeam 
	{
		get { return PlayerPrefs.GetString ("SELECTED_TEAM");}
		set { PlayerPrefs.SetString("SELECTED_TEAM",value);PlayerPrefs.Save();}
	}
	public static string TeamIndex 
	{
		get { return PlayerPrefs.GetString ("TEAM_INDEX");}
		set { PlayerPrefs.SetString("TEAM_INDEX",value);PlayerPrefs.Save();}
	}
	public static int Target 
	{
		get { return PlayerPrefs.GetInt ("TARGET");}
		set { PlayerPrefs.SetInt("TARGET",value);PlayerPrefs.Save();}
	}
	public static int MatchesPlayed 
	{
		get { return PlayerPrefs.GetInt ("MATCHES_PLAYED");}
		set { PlayerPrefs.SetInt("MATCHES_PLAYED",value);PlayerPrefs.Save();}
	}

}
