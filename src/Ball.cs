/*
 * Runs one batting scene of a cricket game. It bowls the ball along a tweened path and turns bat,
 * stump and run-marker collisions into runs, balls and wickets. It also decides when an innings
 * ends in tournament, challenge and endless modes. Control loops from Start or a popup close into
 * GetReady, then ThrowBall, then the path tween's end or a bat hit, then NextBall, and back into
 * GetReady while IsGameStarted stays true. Per-innings counters live in instance fields, while
 * batsman index, overs, losses and mode flags sit in statics shared with other scenes. Scorecards
 * set Time.timeScale to 0, so GetReady restores it to 1 before it waits.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;
using System;
using System.Collections.Generic;
using AssemblyCSharp;

public class Ball : MonoBehaviour {
	public GameObject RateUsPanel;
	public bool ShowUps;
	public GameObject UpsPoPUP;
	public tk2dTextMesh[] EndlessHighScore;
	public int HighScore;
	public tk2dSprite Out;
	public tk2dTextMesh TotalRuns;
	public tk2dTextMesh[] one;
	public tk2dTextMesh[] two;
	public tk2dTextMesh[] three;
	public Transform[] CheerGirls;
	/// <summary>
	/// Counts challenge failures seen by this instance; GameOver shows an interstitial only once it
	/// passes 2.
	/// </summary>
	int ChallengeFailedCounter;
	public int[] BatsManRuns;
	public int[] BatsManBalls;
	public tk2dTextMesh TeamHeader;
	/// <summary>
	/// Runs still needed, recomputed as Target minus LevelTotalRuns in GetReady and after every
	/// scoring marker; Target 20 with 14 runs gives 6.
	/// </summary>
	public int targetMinus;
	public GameObject NoCongrats;
	public GameObject YouWOn;
	public tk2dTextMesh[] RunTextsNeeded;
	public GameObject Trophy;
	public GameObject PauseBtn;
	/// <summary>
	/// Static, so it survives scene loads and is not reset in Start; LoadSchedule ends the
	/// tournament once it reaches 2.
	/// </summary>
	public static int LoseCount;
	public tk2dTextMesh[] GameComplete;
	public GameObject CrowdCheer;
	public GameObject CongratsText;
	public GameObject BG;
	public GameObject ScoreBoardFinal;
	public tk2dTextMesh Congrats;
	public string[] RunsMadeEachPlayer;
	public string[] BallsPlayedEachPlayer;
	public tk2dTextMesh[] PlayerRuns;
	public tk2dTextMesh[] PlayerBalls;
	/// <summary>
	/// Index of the current batsman in the per-player arrays; a stump hit advances it, and Start
	/// resets it to 0.
	/// </summary>
	public static int RunCounter;
	public tk2dButton[] NextButtons;
	public int Wickets;
	public tk2dTextMesh wicketText;
	public tk2dSprite NextBtn;
	public tk2dSprite NextMatch;
	public GameObject Teams;
	public GameObject ScoreCard;
	public tk2dTextMesh BallsPlayed;
	public tk2dTextMesh OversPlayed;
	public tk2dTextMesh Target;
	/// <summary>
	/// Balls of the current over, 0 to 5; ThrowBall rolls it over into oversBowled on the sixth
	/// ball.
	/// </summary>
	public static int ballsBowled;
	public static int TotalBalls;
	public static int oversBowled;
	public static int WinCounter;
	public static bool isEnd;
	public static bool OversStarted;
	public static bool GameFailed;

	public float startTime;
	public float endTime;
	
	public Vector3 startPos;
	public Vector3 endPos;

	public float Max;
	public float Min;

	public float xValue;
	public float yValue;
	public Gameplay Game;
	public AudioSource AudSrc;
	public AudioClip BallHit;
	public AudioClip MarkerHit;
	public AudioClip Hit461;
	public AudioClip Hit462;
	public AudioClip HitStumps;
	public AudioClip ScoreUpdate;

	public GameObject Bat;
	public GameObject LoseScreen;
	public GameObject ChallengePanel;
	public GameObject RevivePopup;
	public GameObject PowerupPopup;
	public GameObject Stumps;
	public GameObject PowerModePowerup;

	public Transform BallMarker;
	public Transform PowerupMarker;
	public Transform WSRestart;
	public Transform WSIntro;
	public Transform WSPlay;
	public Transform[] RunMarkers;
	public Transform[] AudienceMarkers;

	public HOPath Path1;

	public tk2dSprite Player;
	public tk2dSprite PlayBtnPowerup;

	/// <summary>
	/// True once the bat has struck this delivery; it blocks repeat bat hits and is required before
	/// a run marker can score. GetReady and NextBall clear it.
	/// </summary>
	public bool IsBallThrown;
	/// <summary>
	/// Makes sure each delivery scores at most one run marker; GetReady clears it.
	/// </summary>
	private bool TouchedMarker;
	/// <summary>
	/// While true, NextBall keeps queueing GetReady; wickets, game over and match end clear it to
	/// stop the delivery loop.
	/// </summary>
	public static bool IsGameStarted;

	/// <summary>
	/// Handles scorecard buttons by mode string. "InGame" resumes play, restores timeScale and
	/// hides the runs-needed texts that GetReady's between-overs branch shows. "GameCompleted"
	/// leaves the scene.
	/// </summary>
	public void LoadSchedule(string currentMode) {
		switch (currentMode) {
			case "InGame":
				Time.timeScale = 1;
				StartCoroutine (GetReady ());
				ScoreCard.SetActive (false);
				NoCongrats.SetActive (true);
				RunTextsNeeded [0].gameObject.SetActive (false);
				RunTextsNeeded [1].gameObject.SetActive (false);
				RunTextsNeeded [2].gameObject.SetActive (false);
				YouWOn.SetActive (true);
				ScoreBoardFinal.SetActive (true);
				PauseBtn.SetActive (true);
				break;
			case "GameCompleted":

				// The schedule scene is reloaded only while fewer than 5 matches are played and
				// fewer than 2 are lost; otherwise the intro scene loads.
				if (GameConstants.MatchesPlayed < 5 && LoseCount < 2) {
					Time.timeScale = 1;
					Loading.ToLoadScreen = "Schedule";
					Application.LoadLevel ("06_Loading");
				} else {
					Application.LoadLevel ("02_Intro_Screen");
				}

				break;
		}
	}
#region Init

	/// <summary>
	/// Deliveries counted for difficulty, challenge goals and stump appearance; a ball is not
	/// counted while a FreezedBalls invoke is pending.
	/// </summary>
	int LevelTotalBalls = 0;
	int LevelTotalRuns = 0;
	/// <summary>
	/// Current batsman's runs and balls; both reset to 0 at each wicket.
	/// </summary>
	int LevelTotalRunsForPlayers = 0;
	int LevelTotalBallsForPlayers = 0;
	int LevelTotalFours = 0;
	int LevelTotalSixs = 0;
	/// <summary>
	/// Consecutive four and six streaks. They reset only when a marker with a different value is
	/// scored, so a delivery that scores nothing leaves them unchanged.
	/// </summary>
	int FoursInARow;
	int SixInARow;
	
	public tk2dTextMesh PowerupDetails;
	
	public tk2dTextMesh ChallengeHeader;
	public tk2dTextMesh ChallengeName;
	public tk2dTextMesh PlayerName;
	public tk2dTextMesh Runs;
	public tk2dTextMesh Balls;
	public tk2dTextMesh Fours;
	public tk2dTextMesh Sixes;
	public tk2dTextMesh CoinsOnPowerup;
	public tk2dTextMesh PowerupCoinsText;
	
	public tk2dTextMesh[] WinScreenStats;
	
	string[] PlayerFrameNames;

	public ParticleSystem FourAnim;
	public ParticleSystem SixAnim;
	public bool Collided;
	public GameObject[] Scoreoard;
	public static bool DidWinMatch;


	/// <summary>
	/// Resets the per-innings counters and configures the scene for the active mode from the
	/// GameConstants and Gameplay statics.
	/// </summary>
	void Start(){
		DidWinMatch = true;
		// RunCounter still holds its static value from the last innings here, so that slot
		// receives this fresh instance's zero counters before RunCounter is reset.
		RunsMadeEachPlayer [RunCounter] = LevelTotalRunsForPlayers.ToString ();
		BallsPlayedEachPlayer [RunCounter] = LevelTotalBallsForPlayers.ToString ();
		RunCounter = 0;
		oversBowled = 0;
		ballsBowled = 0;
		LevelTotalBalls = 0;
		LevelTotalFours = 0;
		LevelTotalRuns = 0;
		LevelTotalRunsForPlayers = 0;
		LevelTotalBallsForPlayers = 0;
		LevelTotalSixs = 0;
		DidWinMatch = false;


		if (GameConstants.isTournament) {
			isEnd = false;
			Scoreoard [0].SetActive (true);
			Gameplay.IsAChallenge = false;
			Teams.SetActive (true);
			// Random.Range with ints excludes its maximum: 1 over gives 18–22, 3 gives 45–59, 5
			// gives 90–119 and 10 gives 180–209. Any other OversSelected leaves Target unchanged.
			if (GameConstants.OversSelected == 1) {
				GameConstants.Target = UnityEngine.Random.Range (18, 23);
				Target.text = GameConstants.Target.ToString ();
			}
			if (GameConstants.OversSelected == 3) {
				GameConstants.Target = UnityEngine.Random.Range (45, 60);
				Target.text = GameConstants.Target.ToString ();
			}
			if (GameConstants.OversSelected == 5) {
				GameConstants.Target = UnityEngine.Random.Range (90, 120);
				Target.text = GameConstants.Target.ToString ();
			}
			if (GameConstants.OversSelected == 10) {
				GameConstants.Target = UnityEngine.Random.Range (180, 210);
				Target.text = GameConstants.Target.ToString ();
			}
			// Team names that match none of these cases leave TeamHeader's text as it was.
			if (GameConstants.SelectedTeam == "India") {
				TeamHeader.text = "Ind";
			}
			if (GameConstants.SelectedTeam == "Pakistan") {
				TeamHeader.text = "PAK";
			}
			if (GameConstants.SelectedTeam == "Srilanka") {
				TeamHeader.text = "SL";
			}
			if (GameConstants.SelectedTeam == "South Africa") {
				TeamHeader.text = "SA";
			}
			if (GameConstants.SelectedTeam == "New Zealand") {
				TeamHeader.text = "NZ";
			}
			if (GameConstants.SelectedTeam == "Bangladesh") {
				TeamHeader.text = "BAN";
			}
			if (GameConstants.SelectedTeam == "England") {
				TeamHeader.text = "ENG";
			}
			if (GameConstants.SelectedTeam == "Australia") {
				TeamHeader.text = "AUS";
			}
		}

		// Challenges do not start bowling here. ClosePowerupPopup shows the challenge panel, and
		// ClosePanel then starts GetReady.
		if (Gameplay.IsAChallenge) {
			isEnd = false;
			Scoreoard [1].SetActive (true);
			StartCoroutine(ClosePowerupPopup());
		}

		PlayerFrameNames = new string[15];
		// Starts at 1, so slot 0 stays null and the names run from SelectedPlayerName_1 to _14.
		for (int i = 1; i < PlayerFrameNames.Length; i++) {
			PlayerFrameNames[i] = Intro_Screen.SelectedPlayerName + "_" + i;
		}

		if (Gameplay.Endless) {
		
				// Without the UpsInstalled flag, bowling waits until InstallUPS or CloseUPSPopUp
				// starts GetReady; with it, GetReady starts at once.
				if(!GameConstants.UpsInstalled)
				    {
						UpsPoPUP.SetActive(true);
					CysaTix.HideBanner();

				
				}
				else{
				StartCoroutine(GetReady());

				

				}
			
			
		
			
		
			isEnd = true;
			Scoreoard [1].SetActive (true);
		}

		print (Time.timeScale);
	}
	// set  install ups button
	
	
	public void InstallUPS(){
		// Sets UpsInstalled so the popup is skipped next time, opens the store page, and then
		// starts bowling at normal time scale.
		CysaTix.ShowBanner();
		GameConstants.UpsInstalled=true;
		Application.OpenURL("market://details?id=com.peltavia.UPS");
		UpsPoPUP.SetActive(false);
		StartCoroutine(GetReady());
		Time.timeScale = 1;
		
	}
	
	/// <summary>
	/// Dismisses the popup without setting the flag, so Start shows it again in the next endless
	/// game.
	/// </summary>
	public void CloseUPSPopUp(){
		CysaTix.ShowBanner();
		UpsPoPUP.SetActive(false);
		StartCoroutine(GetReady());
		Time.timeScale = 1;
	}
	
		
	/// <summary>
	/// Challenge route into bowling, since StartGame does nothing when a challenge is active.
	/// </summary>
	void ClosePanel () {
		ChallengePanel.SetActive (false);
		StartCoroutine ("GetReady");
	}

	IEnumerator ClosePowerupPopup () {
		// Yielding even a zero wait pushes the rest of this method to a later frame, after Start
		// has finished.
		yield return new WaitForSeconds(0);
		PowerupPopup.SetActive (false);
		if (Gameplay.IsAChallenge) {
			HOTween.Play("ChallengePopup");
		}

		if (Gameplay.IsAChallenge) {
			ChallengePanel.SetActive(true);

			// These set only the displayed header and name; the goals checked in NextBall come
			// from Gameplay's NoOf fields. Numbers outside 1–32 leave both texts unchanged.
			if (Gameplay.ChallengeNumber == 1) {
				ChallengeHeader.text = "Challenge 1";
				ChallengeName.text = "Hit 1 four in 6 balls";
			} else if (Gameplay.ChallengeNumber == 2) {
				ChallengeHeader.text = "Challenge 2";
				ChallengeName.text = "Score 10 runs in 6 balls";
			} else if (Gameplay.ChallengeNumber == 3) {
				ChallengeHeader.text = "Challenge 3";
				ChallengeName.text = "Hit 1 six in 6 balls";
			} else if (Gameplay.ChallengeNumber == 4) {
				ChallengeHeader.text = "Challenge 4";
				ChallengeName.text = "Score 20 runs in 6 balls";
			} else if (Gameplay.ChallengeNumber == 5) {
				ChallengeHeader.text = "Challenge 5";
				ChallengeName.text = "Play six balls without hitting 4 and 6";
			} else if (Gameplay.ChallengeNumber == 6) {
				ChallengeHeader.text = "Challenge 6";
				ChallengeName.text = "Hit two 4s in 6 balls";
			} else if (Gameplay.ChallengeNumber == 7) {
				ChallengeHeader.text = "Challenge 7";
				ChallengeName.text = "Score 40 runs in 12 balls";
			} else if (Gameplay.ChallengeNumber == 8) {
				ChallengeHeader.text = "Challenge 8";
				ChallengeName.text = "Hit two 6s in 6 balls";
			} else if (Gameplay.ChallengeNumber == 9) {
				ChallengeHeader.text = "Challenge 9";
				ChallengeName.text = "Score 12 runs without hitting 4 in 6 balls";
			} else if (Gameplay.ChallengeNumber == 10) {
				ChallengeHeader.text = "Challenge 10";
				ChallengeName.text = "Score 50 runs in 15 balls";
			} else if (Gameplay.ChallengeNumber == 11) {
				ChallengeHeader.text = "Challenge 11";
				ChallengeName.text = "Hit three 4s in 9 balls";
			} else if (Gameplay.ChallengeNumber == 12) {
				ChallengeHeader.text = "Challenge 12";
				ChallengeName.text = "Hit three 6s in 9 balls";
			} else if (Gameplay.ChallengeNumber == 13) {
				ChallengeHeader.text = "Challenge 13";
				ChallengeName.text = "Score 22 runs without hitting 6 in 9 balls";
			} else if (Gameplay.ChallengeNumber == 14) {
				ChallengeHeader.text = "Challenge 14";
				ChallengeName.text = "Hit six 4s in 12 balls";
			} else if (Gameplay.ChallengeNumber == 15) {
				ChallengeHeader.text = "Challenge 15";
				ChallengeName.text = "Hit six 6s in 12 balls";
			} else if (Gameplay.ChallengeNumber == 16) {
				ChallengeHeader.text = "Challenge 16";
				ChallengeName.text = "Score 75 runs in 18 balls";
			} else if (Gameplay.ChallengeNumber == 17) {
				ChallengeHeader.text = "Challenge 17";
				ChallengeName.text = "Score 25 runs without hitting 4 in 9 balls";
			} else if (Gameplay.ChallengeNumber == 18) {
				ChallengeHeader.text = "Challenge 18";
				ChallengeName.text = "Score 80 runs in one inning";
			} else if (Gameplay.ChallengeNumber == 19) {
				ChallengeHeader.text = "Challenge 19";
				ChallengeName.text = "Score 36 runs without hitting 6 in 12 balls";
			} else if (Gameplay.ChallengeNumber == 20) {
				ChallengeHeader.text = "Challenge 20";
				ChallengeName.text = "Hit three 4s and three 6s in one inning";
			} else if (Gameplay.ChallengeNumber == 21) {
				ChallengeHeader.text = "Challenge 21";
				ChallengeName.text = "Hit five 4s in a row";
			} else if (Gameplay.ChallengeNumber == 22) {
				ChallengeHeader.text = "Challenge 22";
				ChallengeName.text = "Score 40 in 9 balls";
			} else if (Gameplay.ChallengeNumber == 23) {
				ChallengeHeader.text = "Challenge 23";
				ChallengeName.text = "Hit six 4s and six 6s in one inning";
			} else if (Gameplay.ChallengeNumber == 24) {
				ChallengeHeader.text = "Challenge 24";
				ChallengeName.text = "Score 60 runs in 13 balls";
			} else if (Gameplay.ChallengeNumber == 25) {
				ChallengeHeader.text = "Challenge 25";
				ChallengeName.text = "Score 75 runs in 15 balls";
			} else if (Gameplay.ChallengeNumber == 26) {
				ChallengeHeader.text = "Challenge 26";
				ChallengeName.text = "Hit five 6s in a row";
			} else if (Gameplay.ChallengeNumber == 27) {
				ChallengeHeader.text = "Challenge 27";
				ChallengeName.text = "Hit eight 4s in 12 balls";
			} else if (Gameplay.ChallengeNumber == 28) {
				ChallengeHeader.text = "Challenge 28";
				ChallengeName.text = "Score a century in 30 balls";
			} else if (Gameplay.ChallengeNumber == 29) {
				ChallengeHeader.text = "Challenge 29";
				ChallengeName.text = "Hit twelve 4s in 18 balls";
			} else if (Gameplay.ChallengeNumber == 30) {
				ChallengeHeader.text = "Challenge 30";
				ChallengeName.text = "Score 150 runs in one inning";
			} else if (Gameplay.ChallengeNumber == 31) {
				ChallengeHeader.text = "Challenge 31";
				ChallengeName.text = "Hit nine 6s in 18 balls";
			} else if (Gameplay.ChallengeNumber == 32) {
				ChallengeHeader.text = "Challenge 32";
				ChallengeName.text = "Score a double century in one inning";
			}
		}

		else if (Gameplay.Endless) {
			StartCoroutine("GetReady");
			
		}
		else {
			Debug.Log(string.Empty);
		}
	}
	
	public void StartGame () {
		if (!Gameplay.IsAChallenge) {
			StartCoroutine("GetReady");
		}
	}

	/// <summary>
	/// Resets the ball for a new delivery, waits 2 seconds, and in a tournament checks the
	/// end-of-over and all-out conditions before bowling. If no condition ends the innings, it
	/// calls ThrowBall.
	/// </summary>
	IEnumerator GetReady () {
		targetMinus = GameConstants.Target - LevelTotalRuns;
		// A scorecard may have frozen time at 0; WaitForSeconds below would never finish without
		// this.
		Time.timeScale = 1;
		Teams.SetActive (false);
		BallsPlayed.text = ballsBowled.ToString ();
		IsBallThrown = false;
		TouchedMarker = false;
		IsGameStarted = true;
		// Clears any velocity left from a previous bat hit before the ball is put back at the path
		// start.
		rigidbody.velocity = Vector3.zero;

		transform.position = Path1.Points [0];
		// The bounce point is randomised along x within -0.62 to 0.264; ThrowBall copies it into
		// the path.
		BallMarker.localPosition = new Vector3 (UnityEngine.Random.Range (-0.62f, 0.264f), -0.9f, -0.2f);

		yield return new WaitForSeconds(2);
		if (GameConstants.isTournament) {


			RunsMadeEachPlayer [RunCounter] = LevelTotalRunsForPlayers.ToString ();
			BallsPlayedEachPlayer [RunCounter] = LevelTotalBallsForPlayers.ToString ();
			PlayerRuns [RunCounter].text = RunsMadeEachPlayer [RunCounter];
			PlayerBalls [RunCounter].text = BallsPlayedEachPlayer [RunCounter];
			TotalRuns.text = LevelTotalRuns.ToString ();

			// GameOver or a wicket may have cleared IsGameStarted during the 2-second wait; then
			// bowling stops here.
			if (IsGameStarted) {
				// ThrowBall leaves ballsBowled at 0 and OversStarted true right after a sixth
				// ball, so this block runs once per completed over.
				if (OversStarted && ballsBowled == 0) {
					CysaTix.ShowInterstitial();
					ScoreBoardFinal.SetActive (false);
					PauseBtn.SetActive (false);
					// Example: with a 1-over match and Target 20, after six balls oversBowled is
					// 1. With 15 runs the match is lost. Otherwise the between-overs scorecard
					// shows targetMinus as runs needed.
					if (LevelTotalRuns < GameConstants.Target && oversBowled == GameConstants.OversSelected) {


						RunsMadeEachPlayer [RunCounter] = LevelTotalRunsForPlayers.ToString ();
						BallsPlayedEachPlayer [RunCounter] = LevelTotalBallsForPlayers.ToString ();
						PlayerRuns [RunCounter].text = RunsMadeEachPlayer [RunCounter];
						PlayerBalls [RunCounter].text = BallsPlayedEachPlayer [RunCounter];
						TotalRuns.text = LevelTotalRuns.ToString ();
		
						LoseCount ++;
						DidWinMatch = false;
						if (LoseCount >= 2) {
							Congrats.text = "You lost the tournament";
						} else {
							Congrats.text = "You lost the match";
						}
						CongratsText.SetActive (false);
						NextButtons [0].gameObject.SetActive (true);
						NextButtons [1].gameObject.SetActive (false);
						IsGameStarted = false;
						ScoreCard.SetActive (true);
						ScoreBoardFinal.SetActive (false);
						BG.SetActive (true);
						GameConstants.MatchesPlayed++;
						// Freezes the scene under the scorecard; bowling resumes only through
						// something that restores timeScale and restarts GetReady, such as
						// LoadSchedule("InGame").
						Time.timeScale = 0;
						yield break;

						
					}
					else
					{
						ScoreCard.SetActive (true);
						NextButtons [0].gameObject.SetActive (false);
						NextButtons [1].gameObject.SetActive (true);
						IsGameStarted = false;
						OversStarted = false;
						NoCongrats.SetActive (false);
						RunTextsNeeded [0].gameObject.SetActive (true);
						RunTextsNeeded [1].gameObject.SetActive (true);
						RunTextsNeeded [2].gameObject.SetActive (true);
						RunTextsNeeded [2].text = targetMinus.ToString ();
						YouWOn.SetActive (false);
						PlayerRuns [RunCounter].text = RunsMadeEachPlayer [RunCounter];
						CysaTix.ShowInterstitial();
						Time.timeScale = 0;
						yield break;
					}
				}
			// All out: ten stump hits lose the match the same way as running out of overs,
			// including the LoseCount and MatchesPlayed updates.
			if (Wickets == 10) {
					PlayerRuns [RunCounter].text = RunsMadeEachPlayer [RunCounter];
					PlayerBalls [RunCounter].text = BallsPlayedEachPlayer [RunCounter];
					LoseCount ++;
					TotalRuns.text = LevelTotalRuns.ToString ();
					DidWinMatch = false;
					if (LoseCount >= 2) {
						Congrats.text = "You lost the tournament";
					} else {
						Congrats.text = "You lost the match";
					}
					CongratsText.SetActive (false);
					NextButtons [0].gameObject.SetActive (true);
					NextButtons [1].gameObject.SetActive (false);
					IsGameStarted = false;
					ScoreCard.SetActive (true);
					ScoreBoardFinal.SetActive (false);
					BG.SetActive (true);
					GameConstants.MatchesPlayed++;
					Time.timeScale = 0;

					
					
					yield break;
				}
			}
		}
		// Reached only when no tournament end condition stopped the delivery.
		ThrowBall();
	}

	void FreezedBalls () {
		Gameplay.PowerupSelected = 0;
	}

	/// <summary>
	/// Counts the delivery, updates the over tally, and sends the ball along Path1 through the
	/// marker's bounce point with a random duration.
	/// </summary>
	void ThrowBall () {
		
		LevelTotalBallsForPlayers++;
		TotalBalls++;
		ballsBowled++;
		if (GameConstants.isTournament) {
			OversPlayed.text = oversBowled.ToString ();
			// Example: the sixth ball takes ballsBowled from 5 to 6, so oversBowled goes up by one
			// and ballsBowled returns to 0. OversPlayed above still shows the old count until
			// Update rewrites it.
			if (ballsBowled > 5) {
				OversStarted = true;
				oversBowled++;
				ballsBowled = 0;
				GameConstants.OversCompleted++;
			}
		}

		GetComponent<MeshRenderer>().enabled = true;

		// Point 2 is the bounce at BallMarker; point 3 is the exit at x -2 with a random height
		// between -0.5 and -0.22.
		Path1.Points[2].Set (BallMarker.localPosition.x, BallMarker.localPosition.y, BallMarker.localPosition.z);
		Path1.Points[3].Set (-2, UnityEngine.Random.Range(-0.5f, -0.22f), -0.2f);

		float tmpTime;

		if(!IsInvoking("FreezedBalls")) {
			LevelTotalBalls ++;
		}

		// Flight time in seconds: under 15 counted balls it is 0.9–1.6, from 15 to 24 it is
		// 0.9–1.8, and after that it is 0.9–1.7; a shorter time means a faster ball.
		if (LevelTotalBalls < 15) {
			tmpTime = UnityEngine.Random.Range (0.9f, 1.6f);
		}
		else if (LevelTotalBalls < 25) {
			tmpTime = UnityEngine.Random.Range (0.9f, 1.8f);
		}
		else {
			tmpTime = UnityEngine.Random.Range (0.9f, 1.7f);
		}

		// The linear path tween runs the whole delivery; its OnComplete starts NextBall when the
		// ball finishes the path unhit.
		HOTween.To(transform, tmpTime, new TweenParms()
		           .Prop("position", Path1.MakePlugVector3Path().Is2D(true))
		           .Ease(EaseType.Linear)
		           .OnComplete(delegate(){
			
			StartCoroutine(NextBall());
		}));
	}

	/// <summary>
	/// Turns collisions into game events: stumps mean a wicket, the bat means a hit with a physics
	/// push, and a run marker after a hit means scoring. Goal checks for tournaments and challenges
	/// run here as well.
	/// </summary>
	void OnCollisionEnter (Collision coll) {
		if (coll.gameObject.CompareTag("Stumps")) {
			StartCoroutine("FallingStumps", coll.gameObject);
			Wickets ++;
			// Moves to the next batsman and writes the dismissed batsman's ball count into the
			// previous slot before his counters reset.
			RunCounter ++;
			PlayerBalls [RunCounter-1].text = LevelTotalBallsForPlayers.ToString ();
			LevelTotalRunsForPlayers = 0;
			LevelTotalBallsForPlayers = 0;
			wicketText.text = Wickets.ToString ();

		}

			if (coll.gameObject.CompareTag("Caught")) {
			}

			// IsBallThrown makes only the first bat contact of a delivery count.
			if (coll.gameObject.CompareTag("Bat") && !IsBallThrown) {
			// Disables the bat's collider so the same swing cannot strike again.
			Game.Bat.GetComponent<BoxCollider>().enabled = false;
				IsBallThrown = true;

				AudSrc.PlayOneShot (BallHit);

				// Stops the path tween on this transform so the force added below decides where
				// the ball goes.
				HOTween.Kill(transform);

				// Game.Var picks the push direction; each Vector2 becomes a Vector3 with z set to
				// 0.
				if(Game.Var==0)
				{
					rigidbody.AddForce (new Vector2 (250,-2));

				}
				if (Game.Var==1)
				{
					rigidbody.AddForce (new Vector2 (250,70));
				}
				if (Game.Var==2)
				{
					rigidbody.AddForce (new Vector2 (300,-2));
				}
				if (Game.Var==3)
				{
					rigidbody.AddForce (new Vector2 (300,5));
				}
				if (Game.Var==4)
				{
					rigidbody.AddForce (new Vector2 (230,30));

				}

				if (Game.Var==6)
				{
					rigidbody.AddForce (new Vector2 (230,40));
					
				}

				if (Game.Var==5)
				{
					rigidbody.AddForce (new Vector2 (30,230));

				}
				else{
					rigidbody.AddForce(new Vector2(100,1));
					


				}
					
				
				Game.angle=false;
				
				StartCoroutine(NextBall());
			}
			
			// Scores only after a bat hit and only for the first marker this delivery touches,
			// using the marker object's name as its value, e.g. a marker named "4".
			if (coll.gameObject.CompareTag("Run Marker") && IsBallThrown && !TouchedMarker) {
				GetComponent<MeshRenderer>().enabled = false;
				
				
				// The marker object's name must be an integer run value. int.Parse throws on any
				// other name.
				int tmpScore = int.Parse(coll.gameObject.name);
				TouchedMarker = true;
				
				// The batsman's runs are added here, and the powerup 3 branch adds the score once
				// more, so that branch credits the batsman twice the marker value.
				LevelTotalRunsForPlayers += tmpScore;
				
				if (tmpScore == 4) {
					int randomGirl = UnityEngine.Random.Range(0, 3);
					LevelTotalFours ++;
					FoursInARow ++;

					// Random.Range(1, 3) returns 1 or 2, so each of the two hit clips plays about
					// half the time.
					AudSrc.PlayOneShot((UnityEngine.Random.Range(1, 3) == 1) ? Hit461 : Hit462);
					
					// A relative 0.07 x nudge with two yoyo loops makes the four marker move out
					// and back.
					HOTween.To(RunMarkers[3], 0.2f, new TweenParms()
					           .Prop("localPosition", new Vector3(0.07f, 0, 0), true)
					           .Ease(EaseType.EaseInSine)
					           .Loops(2, LoopType.Yoyo)
					           );
					
					one[0].text = "4";
					one[1].text = "4";
					one[2].text = "4";
					
					two[0].text = "4";
					two[1].text = "4";
					two[2].text = "4";
					
					// The celebration slides one cheer object in and scales another up, then
					// reverses both after a 2-second delay; it is skipped in challenges.
					if (!Gameplay.IsAChallenge) {
						HOTween.To(CheerGirls[1], 0.5f, new TweenParms()
						           .Prop("localPosition", new PlugVector3Y(-5.7f), true)
						           .Ease(EaseType.Linear)
						           );
						
						HOTween.To(CheerGirls[1], 0.5f, new TweenParms()
						           .Prop("localPosition", new PlugVector3Y(-8f), true)
						           .Delay(2)
						           .Ease(EaseType.Linear)
						           );
						
						HOTween.To(CheerGirls[3], 0.5f, new TweenParms()
						           .Prop("localScale", new Vector3(1, 1, 1), false)
						           .Ease(EaseType.Linear)
						           );
						
						HOTween.To(CheerGirls[3], 0.5f, new TweenParms()
						           .Prop("localScale", new Vector3(0, 0, 0), false)
						           .Delay(2)
						           .Ease(EaseType.Linear)
						           );
					}
					
					
					
					if (Gameplay.IsAChallenge) {
						// Challenge 21 completes when the four streak equals NoOfFours. NextBall's
						// general goal check skips challenges 21 and 26, so only the streak can
						// complete them.
						if (Gameplay.ChallengeNumber == 21 && Gameplay.NoOfFours == FoursInARow) {
							StartCoroutine("GameOver", "3");
						}
						
						if (Gameplay.ChallengeNumber == 1 && LevelTotalRuns > 3) {
							StartCoroutine("GameOver", "3");
						}
						
						// A NoOfFours of -1 marks challenges where any four means failure.
						if (Gameplay.NoOfFours == -1) {
							StartCoroutine("GameOver", "2");
						}
					}
				}
				else {
					FoursInARow = 0;
				}
				
				if (tmpScore == 6) {
					if(Gameplay.Endless)
					{
						HighScore+=6;
						
						
					}
					int randomGirl = UnityEngine.Random.Range(0, 3);
					// Random.Range(0, 3) picks index 0, 1 or 2 among the cheer objects.
					CheerGirls[randomGirl].gameObject.SetActive(true);
					
					LevelTotalSixs ++;
					SixInARow ++;

					AudSrc.PlayOneShot((UnityEngine.Random.Range(1, 3) == 1) ? Hit461 : Hit462);
					
					HOTween.To(RunMarkers[4], 0.2f, new TweenParms()
					           .Prop("localPosition", new Vector3(0.07f, 0, 0), true)
					           .Ease(EaseType.EaseInSine)
					           .Loops(2, LoopType.Yoyo)
					           );
					
					one[0].text = "6";
					one[1].text = "6";
					one[2].text = "6";
					
					two[0].text = "6";
					two[1].text = "6";
					two[2].text = "6";
					
					if (!Gameplay.IsAChallenge) {
						HOTween.To(CheerGirls[0], 0.5f, new TweenParms()
						           .Prop("localPosition", new PlugVector3Y(-5.7f), true)
						           .Ease(EaseType.Linear)
						           );
						
						HOTween.To(CheerGirls[0], 0.5f, new TweenParms()
						           .Prop("localPosition", new PlugVector3Y(-8), true)
						           .Delay(2)
						           .Ease(EaseType.Linear)
						           );
						
						HOTween.To(CheerGirls[2], 0.5f, new TweenParms()
						           .Prop("localScale", new Vector3(1, 1, 1), false)
						           .Ease(EaseType.Linear)
						           );
						
						HOTween.To(CheerGirls[2], 0.5f, new TweenParms()
						           .Prop("localScale", new Vector3(0, 0, 0), false)
						           .Delay(2)
						           .Ease(EaseType.Linear)
						           );
					}
					
					if (Gameplay.IsAChallenge) {
						if (Gameplay.ChallengeNumber == 26 && Gameplay.NoOfSixs == SixInARow) {
							StartCoroutine("GameOver", "3");
						}
						
						if (Gameplay.NoOfSixs == -1) {
							StartCoroutine("GameOver", "2");
						}
					}
				}
				else {
					SixInARow = 0;
				}
				
				// Markers 1, 2 and 3 nudge RunMarkers[0..2]; fours use index 3 and sixes index 4.
				if (tmpScore != 4 && tmpScore != 6) {
					HOTween.To(RunMarkers[tmpScore - 1], 0.2f, new TweenParms()
					           .Prop("localPosition", new Vector3(0.07f, 0, 0), true)
					           .Ease(EaseType.EaseInSine)
					           .Loops(2, LoopType.Yoyo)
					           );
				}
				
				// With powerup 3 the team total grows by twice the marker value, e.g. a four adds
				// 8.
				if (Gameplay.PowerupSelected == 3) {
					LevelTotalRuns += tmpScore * 2;
					if(Gameplay.Endless)
					{
						
						HighScore+=tmpScore*2;
					}
					
					LevelTotalRunsForPlayers += tmpScore;
				}
				else {
					LevelTotalRuns += tmpScore;
					if(Gameplay.Endless)
					{
						
						HighScore+=tmpScore;
					}
				}

				tmpScore = 0;
				// Reaching the target wins a tournament match on the spot, before NextBall runs.
				if (GameConstants.isTournament && (LevelTotalRuns >= GameConstants.Target)) {
				
					RunsMadeEachPlayer [RunCounter] = LevelTotalRunsForPlayers.ToString ();
					BallsPlayedEachPlayer [RunCounter] = LevelTotalBallsForPlayers.ToString ();
					PlayerRuns [RunCounter].text = RunsMadeEachPlayer [RunCounter];
					PlayerBalls [RunCounter].text = BallsPlayedEachPlayer [RunCounter];
					TotalRuns.text = LevelTotalRuns.ToString ();
					ScoreBoardFinal.SetActive (false);
					BG.SetActive (true);
					DidWinMatch = true;
					

					if (!Gameplay.IsAChallenge && !Gameplay.Endless) {
						NextButtons [0].gameObject.SetActive (true);
						NextButtons [1].gameObject.SetActive (false);
						WinCounter ++;
						IsGameStarted = false;
						ScoreCard.SetActive (true);
						TotalRuns.text = LevelTotalRuns.ToString ();
						// MatchesPlayed 0 or 1 shows a match win, 2 reaches the semi-finals, 3 the
						// finals, and 4 wins the tournament and starts the trophy reveal. The
						// counter then goes up by one.
						if (GameConstants.MatchesPlayed < 2) {
							
							Congrats.text = "You won the match";
						}
						if (GameConstants.MatchesPlayed == 2) {
							
							Congrats.text = "You proceed to Semi-finals";
						}
						if (GameConstants.MatchesPlayed == 3) {
							
							Congrats.text = "You are into Finals";
						}
						if (GameConstants.MatchesPlayed == 4) {
						
							Congrats.text = "You won the Tournament";
							
							
							StartCoroutine(FinalFinished ());
						}
						
						
						GameConstants.MatchesPlayed++;
						CysaTix.ShowInterstitial();
						// The rate prompt appears after each win until RateYes sets the RateUs
						// flag.
						if(!GameConstants.RateUs){
						RateUsPanel.SetActive (true);
						}
						
					}

					
				
				}

				// Uses the updated total so the runs-needed value shown on the next scorecard is
				// current.
				targetMinus = GameConstants.Target - LevelTotalRuns;
		}
	}

		/// <summary>
		/// Sets the RateUs flag so the panel is not shown after later wins, then opens the store
		/// page.
		/// </summary>
		public void RateYes () {
			GameConstants.RateUs = true;
			Application.OpenURL ("market://details?id=com.zenrevo.Ctrophy");
			RateUsPanel.SetActive (false);
		}
		 public void CloseRateUs () {
			
			RateUsPanel.SetActive (false);
		}
		/// <summary>
		/// Hides both next buttons so the final scorecard cannot be left during the 1.5-second
		/// delay before the trophy appears.
		/// </summary>
		public IEnumerator FinalFinished () {
			NextButtons [0].gameObject.SetActive (false);
			NextButtons [1].gameObject.SetActive (false);
			yield return new WaitForSeconds (1.5f);
			Trophy.SetActive (true);
					}


		/// <summary>
		/// Gives the same mode-based outcome as FallingStumps, without the stump sprite and Out
		/// banner effects.
		/// </summary>
		IEnumerator Caught (GameObject go) {
		IsGameStarted=false;
		AudSrc.PlayOneShot(HitStumps);
		

		yield return new WaitForSeconds(1);

		if (Gameplay.IsAChallenge) {
			StartCoroutine("GameOver", "2");
		}
		else if (GameConstants.isTournament) {
			ReviveWithCoins();
		}
		else {
			StartCoroutine("GameOver", "1");
		}
	}


	/// <summary>
	/// Handles a bowled wicket: it updates the endless high score, shows the broken stumps and Out
	/// banner, then after 1 second revives or ends the game by mode.
	/// </summary>
	IEnumerator FallingStumps (GameObject go) {
		isEnd = true;
		if(Gameplay.Endless)
		{

			// The saved high score changes and is submitted only when this innings' runs are
			// strictly greater.
			if(LevelTotalRuns>GameConstants.HighScore)
			{
			GameConstants.HighScore = LevelTotalRuns;
			CysaTix.SubmitLeaderboardScore(GameConstants.HighScore);
			}
			EndlessHighScore[1].text=GameConstants.HighScore.ToString();
		}
		IsGameStarted = false;

		// ReviveWithCoins switches the sprite back to "Stump".
		Stumps.GetComponent<tk2dSprite>().SetSprite("Stump_2");

		HOTween.To(Out.transform, 0.5f, new TweenParms()
		           .Prop("localPosition", new PlugVector3Y(0), true)
		           .Ease(EaseType.Linear)
		           );
		

		HOTween.To(Out.transform, 0.3f, new TweenParms()
		           .Prop("localPosition", new PlugVector3Y(-5), true)
					.Delay (1.3f)
		           .Ease(EaseType.Linear)
		           );

		AudSrc.PlayOneShot(HitStumps);
		yield return new WaitForSeconds(1);
		
		// Challenges fail, tournaments continue through ReviveWithCoins with another batsman, and
		// other modes end with result "1".
		if (Gameplay.IsAChallenge) {
			StartCoroutine("GameOver", "2");
		}
		else if (GameConstants.isTournament) {
			ReviveWithCoins();
		}
		else {
			StartCoroutine("GameOver", "1");
		}
	}
	
	/// <summary>
	/// Runs after every delivery, whether hit or not. It refreshes the stats and checks challenge
	/// goals, then queues the next GetReady if the innings is still live.
	/// </summary>
	IEnumerator NextBall () {
		gameObject.GetComponent<SphereCollider>().enabled = true;
		yield return new WaitForSeconds(1.5f);
		IsBallThrown = false;
		Camera.main.transform.localPosition = new Vector3(0, 0, -10);
		
		Runs.text = LevelTotalRuns.ToString();
		Fours.text = LevelTotalFours.ToString();
		Sixes.text = LevelTotalSixs.ToString();
		Balls.text = LevelTotalBalls.ToString();
		
		// Stumps appear only after more than 10 counted balls, so the first ten deliveries cannot
		// be bowled out.
		if (!Stumps.activeSelf && LevelTotalBalls > 10) {
			Stumps.SetActive(true);
		}
		
		yield return new WaitForSeconds(1);
		
		// Challenge 5 succeeds just by surviving NoOfBalls balls. Other challenges compare runs,
		// fours and sixes against the Gameplay goals.
		if (Gameplay.IsAChallenge) {
			if (Gameplay.ChallengeNumber == 5) {
				if (LevelTotalBalls >= Gameplay.NoOfBalls) {
					StartCoroutine("GameOver", "3");
				}
			}
			else {
				bool goalsReached = false;
				// A NoOfBalls of 0 means no ball limit. Example: with NoOfBalls 6 and NoOfRuns 10,
				// 12 runs after 4 balls completes the challenge, but 8 runs after 6 balls fails
				// it.
				if ((LevelTotalBalls <= Gameplay.NoOfBalls || Gameplay.NoOfBalls == 0)) { 
					if (LevelTotalRuns >= Gameplay.NoOfRuns) {
						if (LevelTotalFours >= Gameplay.NoOfFours || Gameplay.NoOfFours == -1) {
							if (LevelTotalSixs >= Gameplay.NoOfSixs || Gameplay.NoOfSixs == -1) {
								goalsReached = true;
								if (Gameplay.ChallengeNumber != 21 && Gameplay.ChallengeNumber != 26) {
									StartCoroutine("GameOver", "3");
								}
							}
						}
					}
				}
				
				if (!goalsReached && LevelTotalBalls >= Gameplay.NoOfBalls && Gameplay.NoOfBalls != 0) {
					StartCoroutine("GameOver", "2");
				}
			}
		}
		HOTween.Kill(transform);
		// RequireReceiver makes Unity log an error if nothing on the main camera handles
		// PlayerDefaultPosition.
		Camera.main.SendMessage("PlayerDefaultPosition", SendMessageOptions.RequireReceiver);
		// Closes the delivery loop; once anything clears IsGameStarted, bowling stops after this
		// delivery.
		if (IsGameStarted) {
			StartCoroutine("GetReady");
		}
	}
	
	/// <summary>
	/// Rewrites the over, ball and target texts every frame, so direct writes to them elsewhere
	/// last only until the next frame.
	/// </summary>
	void Update () {
		BallsPlayed.text = ballsBowled.ToString ();
		OversPlayed.text = oversBowled.ToString ();
		Target.text = GameConstants.Target.ToString ();
	}
	
	/// <summary>
	/// Shows the results screen for a result code: "1" for an innings ended by a wicket, "2" for a
	/// failed challenge and "3" for a completed one. It counts up the stats, awards coins, and
	/// slides in the matching buttons.
	/// </summary>
	IEnumerator GameOver (string res) {
		// Lifetime totals are saved only outside challenges; PlayerPrefs.GetInt returns 0 for a
		// key not yet saved.
		if (!Gameplay.IsAChallenge) {
			PlayerPrefs.SetInt("TOTAL_RUNS", PlayerPrefs.GetInt("TOTAL_RUNS")+LevelTotalRuns);
			PlayerPrefs.SetInt("TOTAL_SIXES", PlayerPrefs.GetInt("TOTAL_SIXES")+LevelTotalSixs);
			PlayerPrefs.SetInt("TOTAL_FOURS", PlayerPrefs.GetInt("TOTAL_FOURS")+LevelTotalFours);
		}
		
		IsGameStarted = false;
		Gameplay.PowerupSelected = 0;
		
		// Several paths can start GameOver in one innings; the active lose screen makes later
		// starts do nothing.
		if (!LoseScreen.activeSelf) {
			LoseScreen.SetActive(true);
			
			if (res == "2") {
				ChallengeFailedCounter++;
				if(ChallengeFailedCounter>2)
				{
				CysaTix.ShowInterstitial();
				}
				WinScreenStats[0].text = "Challenge Failed";
			}
			else if (res == "3") {
				CysaTix.ShowInterstitial();
				WinScreenStats[0].text = "Challenge Completed";
			}
			
			// Counts each stat up from 0 to its final value at 0.01 s per step; the "00" format
			// shows 7 as "07", and <= makes the last value shown exact.
			int cntr = 0;
			while (cntr <= LevelTotalRuns) {
				WinScreenStats[2].text = cntr.ToString("00");
				yield return new WaitForSeconds(0.01f);
				cntr ++;
			}
			
			AudSrc.PlayOneShot(ScoreUpdate);
			
			cntr = 0;
			while (cntr <= LevelTotalBalls) {
				WinScreenStats[1].text = cntr.ToString("00");
				yield return new WaitForSeconds(0.01f);
				cntr ++;
			}
			AudSrc.PlayOneShot(ScoreUpdate);
			cntr = 0;
			while (cntr <= LevelTotalFours) {
				WinScreenStats[3].text = cntr.ToString("00");
				yield return new WaitForSeconds(0.01f);
				cntr ++;
			}
			AudSrc.PlayOneShot(ScoreUpdate);
			cntr = 0;
			while (cntr <= LevelTotalSixs) {
				WinScreenStats[4].text = cntr.ToString("00");
				yield return new WaitForSeconds(0.01f);
				cntr ++;
			}
			AudSrc.PlayOneShot(ScoreUpdate);
			
			// Coins are never given in tournaments. Outside them, result "1" pays per runs, "3"
			// pays by challenge tier, and "2" shows 0.
			if (!GameConstants.isTournament) {
				if(res=="1")
				{
					
					EndlessHighScore[0].gameObject.SetActive(true);
						EndlessHighScore[1].gameObject.SetActive(true);
					
						EndlessHighScore[1].text=GameConstants.HighScore.ToString();
					
					// Integer division pays 20 coins per full hundred: 250 runs gives 2 × 20 = 40,
					// while 99 runs gives 0.
					int tmpCoins = 20 * (LevelTotalRuns/100);
					cntr = 0;
					while (cntr <= tmpCoins) {
						WinScreenStats[5].text = cntr.ToString("00");
						yield return new WaitForSeconds(0.01f);
						AudSrc.PlayOneShot(ScoreUpdate);
						cntr ++;
					}
					
					PlayerPrefs.SetInt("TOTAL_COINS", tmpCoins + PlayerPrefs.GetInt("TOTAL_COINS"));
				}
			else if (res == "3") {
				// Pays only when the saved unlock value is at or below this challenge, so
				// replaying an earlier challenge earns nothing; e.g. with 5 unlocked, finishing
				// challenge 3 pays no coins.
				if (PlayerPrefs.GetInt("CHALLENGES_UNLOCKED") <= Gameplay.ChallengeNumber) {
					// Challenges 1–5 pay 20, 6–10 pay 30, 11–15 pay 40, 16–20 pay 50, 21–25 pay 60
					// and 26 onwards pay 70.
					int tmpCoins = Gameplay.ChallengeNumber < 6 ? 20 :
						(Gameplay.ChallengeNumber < 11 ? 30 : 
						 (Gameplay.ChallengeNumber < 16 ? 40 :
						  (Gameplay.ChallengeNumber < 21 ? 50 :
						   (Gameplay.ChallengeNumber < 26 ? 60 : 70))));
					cntr = 0;
					while (cntr <= tmpCoins) {
						WinScreenStats[5].text = cntr.ToString("00");
						yield return new WaitForSeconds(0.01f);
						AudSrc.PlayOneShot(ScoreUpdate);
						cntr ++;
					}
					
					PlayerPrefs.SetInt("TOTAL_COINS", tmpCoins + PlayerPrefs.GetInt("TOTAL_COINS"));
				}
			}
			else {
				WinScreenStats[5].text = "0";
			}
			}
			
			// Restart slides in unless the challenge was completed.
			if (res != "3") {
				HOTween.To(WSRestart, 0.7f, new TweenParms()
				           .Prop("localPosition", new PlugVector3Y(-0.936f), false)
				           .Ease(EaseType.EaseOutBounce)
				           .Delay(0.2f));
			}
			
			// After a challenge result the intro button becomes a home button, and it is centred
			// on completion because restart is not shown.
			if (res != "1") {
				WSIntro.GetComponent<tk2dSprite>().SetSprite("Btn_Home");
				if (res == "3") {
					WSIntro.localPosition = new Vector3(0, WSIntro.localPosition.y, WSIntro.localPosition.z);
				}
			}
			
			if (res == "3") {
				WinScreenStats[0].text = "Challenge Completed";
				// Unlocks the next challenge only when this one is the highest unlocked: with 7
				// unlocked, completing 7 saves 8, but completing 4 changes nothing.
				if (PlayerPrefs.GetInt("CHALLENGES_UNLOCKED") == Gameplay.ChallengeNumber) {
					PlayerPrefs.SetInt("CHALLENGES_UNLOCKED", Gameplay.ChallengeNumber + 1);
				}
			}
			
			HOTween.To(WSIntro, 0.7f, new TweenParms()
			           .Prop("localPosition", new PlugVector3Y(-0.936f), false)
			           .Ease(EaseType.EaseOutBounce));
		}
	}
	
	/// <summary>
	/// Goes back through the loading scene, to the challenge list after a challenge and to the
	/// intro otherwise.
	/// </summary>
	void GoToIntro() {
		if (Gameplay.IsAChallenge) {
			Loading.ToLoadScreen = "03_Challenges_Screen";
			Application.LoadLevel("06_Loading");
		}
		else {
			Loading.ToLoadScreen = "02_Intro_Screen";
			Application.LoadLevel("06_Loading");
		}
	}
	
	/// <summary>
	/// Advances the static challenge number and reloads gameplay; the new scene reads the challenge
	/// from Gameplay's statics.
	/// </summary>
	void NextChallenge () {
		Gameplay.IsAChallenge = true;
		Gameplay.ChallengeNumber ++;
		Application.LoadLevel("04_Gameplay");
	}
	
	/// <summary>
	/// Reloading the scene creates a fresh instance, which resets the instance counters; statics
	/// keep their values.
	/// </summary>
	void RestartGame () {
		Application.LoadLevel("04_Gameplay");
	}

	#endregion
		
	/// <summary>
	/// Declining the revive ends the game as a failed challenge or a normal game over.
	/// </summary>
	void CloseRevivePopup () {
		RevivePopup.SetActive(false);
		if (Gameplay.IsAChallenge) {
			StartCoroutine("GameOver", "2");
		}
		else {
			StartCoroutine("GameOver", "1");
		}
	}

	void WatchReviveVideoAd () {
	}

	/// <summary>
	/// Restores the stumps and sets IsGameStarted again; this method starts no GetReady, so bowling
	/// continues only if NextBall later finds the flag set.
	/// </summary>
	void ReviveWithCoins() {
		
		Stumps.GetComponent<tk2dSprite>().SetSprite("Stump");

		IsGameStarted = true;

		RevivePopup.SetActive(false);
	}
	
	#region Powerups
	
	/// <summary>
	/// Toggles powerup 1: choosing it again deselects it and parks the marker off-screen at (5, 5).
	/// Only one powerup can be active, because all four share Gameplay.PowerupSelected.
	/// </summary>
	void Chosepowerup1 () {
		if (Gameplay.PowerupSelected == 1) {
			Gameplay.PowerupSelected = 0;
			PowerupMarker.localPosition = new Vector3(5, 5, -1.45f);
			
			PowerupDetails.text = string.Empty;
			PlayBtnPowerup.color = new Color32(255, 255, 255, 255);
			
			PowerupCoinsText.text = string.Empty;
		}
		else {
			Gameplay.PowerupSelected = 1;
			PowerupMarker.localPosition = new Vector3(-0.45f, -0.04f, -1.47f);
			
			PowerupDetails.text = "Not Out for 10 Balls";
			PowerupCoinsText.text = "Coins: 100";
			
			// With fewer than 100 saved coins the play button is greyed; no coins are deducted
			// here.
			if (PlayerPrefs.GetInt("TOTAL_COINS") < 100) {
				PlayBtnPowerup.color = new Color32(100, 100, 100, 255);
			}
		}
	}
	
	/// <summary>
	/// Same toggle as powerup 1, for value 2, with its own marker position and text.
	/// </summary>
	void Chosepowerup2 () {
		if (Gameplay.PowerupSelected == 2) {
			Gameplay.PowerupSelected = 0;
			PowerupMarker.localPosition = new Vector3(5, 5, -1.45f);
			
			PowerupDetails.text = string.Empty;
			PlayBtnPowerup.color = new Color32(255, 255, 255, 255);
			
			PowerupCoinsText.text = string.Empty;
		}
		else {
			Gameplay.PowerupSelected = 2;
			PowerupMarker.localPosition = new Vector3(-0.15f, -0.04f, -1.47f);
			
			PowerupDetails.text = "Power Mode (only 6's & 4's)";
			PowerupCoinsText.text = "Coins: 100";
			
			if (PlayerPrefs.GetInt("TOTAL_COINS") < 100) {
				PlayBtnPowerup.color = new Color32(100, 100, 100, 255);
			}
		}
	}
	
	/// <summary>
	/// Same toggle, for value 3, the powerup that doubles team runs in OnCollisionEnter.
	/// </summary>
	void Chosepowerup3 () {
		if (Gameplay.PowerupSelected == 3) {
			Gameplay.PowerupSelected = 0;
			PowerupMarker.localPosition = new Vector3(5, 5, -1.45f);
			
			PowerupDetails.text = string.Empty;
			PlayBtnPowerup.color = new Color32(255, 255, 255, 255);
			
			PowerupCoinsText.text = string.Empty;
		}
		else {
			Gameplay.PowerupSelected = 3;
			PowerupMarker.localPosition = new Vector3(0.15f, -0.04f, -1.47f);
			PowerupDetails.text = "Score will be doubled";
			PowerupCoinsText.text = "Coins: 100";
			if (PlayerPrefs.GetInt("TOTAL_COINS") < 100) {
				PlayBtnPowerup.color = new Color32(100, 100, 100, 255);
			}
		}
	}
	
	/// <summary>
	/// Same toggle, for value 4, with its own marker position and text.
	/// </summary>
	void Chosepowerup4 () {
		if (Gameplay.PowerupSelected == 4) {
			Gameplay.PowerupSelected = 0;
			PowerupMarker.localPosition = new Vector3(5, 5, -1.45f);
			
			PowerupDetails.text = string.Empty;
			PlayBtnPowerup.color = new Color32(255, 255, 255, 255);
			
			PowerupCoinsText.text = string.Empty;
		}
		else {
			Gameplay.PowerupSelected = 4;
			PowerupMarker.localPosition = new Vector3(0.45f, -0.04f, -1.47f);
			PowerupDetails.text = "Freeze balls for 30 seconds";
			PowerupCoinsText.text = "Coins: 100";
			if (PlayerPrefs.GetInt("TOTAL_COINS") < 100) {
				PlayBtnPowerup.color = new Color32(100, 100, 100, 255);
			}
		}
	}
	
	/// <summary>
	/// Clears any selection and restores the marker, texts and full-colour play button to the
	/// unselected state.
	/// </summary>
	void DeselectPoperup () {
		Gameplay.PowerupSelected = 0;
		
		PowerupMarker.localPosition = new Vector3(5, 5, -1.45f);
		
		PowerupDetails.text = string.Empty;
		
		PlayBtnPowerup.color = new Color32(255, 255, 255, 255);
		
		PowerupCoinsText.text = string.Empty;
	}
	
	/// <summary>
	/// Leaves the gameplay scene for the store scene directly, without the loading scene.
	/// </summary>
	void Btn_Store () {
		Application.LoadLevel("05_Store");
	}
	#endregion
}
