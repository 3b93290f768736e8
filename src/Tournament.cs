/*
 * Fills in the tournament table when the scene starts, using static state left by Ball,
 * Intro_Screen and GameConstants. Semifinal and final labels are filled once the win count and
 * matches played pass thresholds. Earlier results are copied into ResultTexts, and after a loss
 * the opponent's name is written into the slot for that match. LoadScene advances CurrentMatchNo,
 * capped at 3, and loads gameplay. The static fields persist across scene loads, so CurrentMatchNo
 * and Display carry over between visits.
 */
using UnityEngine;
using Holoville.HOTween.Core;
using Holoville.HOTween;
using System.Collections.Generic;
public class Tournament : MonoBehaviour {
	public tk2dTextMesh[] indiaResult;
	public tk2dTextMesh[] PakRes;
	public tk2dTextMesh[] SriRes;
	public tk2dTextMesh[] SouthRes;
	public tk2dTextMesh[] NewzRes;
	public tk2dTextMesh[] BanglaRes;
	public tk2dTextMesh[] EngRes;
	public tk2dTextMesh[] AusRes;

	public static List<string> Finalist;
	public static int wickets;
	public tk2dTextMesh[] ResultTexts;
	public static int CurrentMatchNo;

	public tk2dTextMesh[] semifinal;
	public tk2dTextMesh[] final;
	public tk2dTextMesh[] SemisResult;
	/// <summary>
	/// Display is incremented on each Start while CurrentMatchNo exceeds 3. Any positive value
	/// keeps the semifinal result labels filled.
	/// </summary>
	public static int Display;


void Start ()
	{
	
		Debug.Log (" Matches played" + GameConstants.MatchesPlayed);
			Ball.OversStarted = false;
			Finalist = new List<string>();


		if (CurrentMatchNo > 3) {
				Display++;
			}
		// For example, WinCounter 2 with MatchesPlayed 3 fills the four semifinal labels;
		// WinCounter 3 with MatchesPlayed 4 also fills the final.
		if (Ball.WinCounter >= 2 && GameConstants.MatchesPlayed > 2) {
					semifinal[0].text=GameConstants.SelectedTeam;
			semifinal[1].text=Intro_Screen.Semifinals[0];
			semifinal[2].text=Intro_Screen.Semifinals[1];
			semifinal[3].text=Intro_Screen.Semifinals[2];
		}
		if (Ball.WinCounter >= 3 && GameConstants.MatchesPlayed > 3) {
			SemisResult[0].text=GameConstants.SelectedTeam;
			SemisResult[1].text=Intro_Screen.Semifinals[2];
			final[0].text=Intro_Screen.Semifinals[2];
			final[1].text=GameConstants.SelectedTeam;
		}
		if (Display > 0) {
			SemisResult[0].text=GameConstants.SelectedTeam;
			SemisResult[1].text=Intro_Screen.Semifinals[2];
		}



		print (CurrentMatchNo);
		// The added values become entries that the copy loop below can read as counts.
		if(GameConstants.MatchesPlayed==3)
			{
				Intro_Screen.CurrentTeamPositions.Add(12);

			}
		
		
		if(GameConstants.MatchesPlayed==4)
		{
			Intro_Screen.CurrentTeamPositions.Add(13);
		}
				// The entry at CurrentMatchNo sets how many results are copied. For example, a
				// value of 12 copies results 0 to 11, so ResultTexts and CurrentWinResults need at
				// least that many entries.
				for (int i=0; i<Intro_Screen.CurrentTeamPositions[CurrentMatchNo]; i++) {
						ResultTexts [i].text = Intro_Screen.CurrentWinResults [i];
				}

		// Each LoseCount branch, from 1 to 3, writes the opponent into the slot stored at
		// CurrentTeamPositions[0]. The blocks for matches 2 and 3 use entries 1 and 2.
		if (GameConstants.MatchesPlayed == 1 && !Ball.DidWinMatch) {

						if (Ball.LoseCount == 1) {

								ResultTexts [Intro_Screen.CurrentTeamPositions [0]].text = OppositeEleven.OtherTeam;
						}
						if (Ball.LoseCount == 2) {
								ResultTexts [Intro_Screen.CurrentTeamPositions [0]].text = OppositeEleven.OtherTeam;

					
					
						}
						if (Ball.LoseCount == 3) {
								ResultTexts [Intro_Screen.CurrentTeamPositions [0]].text = OppositeEleven.OtherTeam;


					
						}


				}
		if (GameConstants.MatchesPlayed == 2 && !Ball.DidWinMatch) {

						if (Ball.LoseCount == 1) {
								ResultTexts [Intro_Screen.CurrentTeamPositions [1]].text = OppositeEleven.OtherTeam;

						}
						if (Ball.LoseCount == 2) {
								ResultTexts [Intro_Screen.CurrentTeamPositions [1]].text = OppositeEleven.OtherTeam;

					
					
						}
						
						if (Ball.LoseCount == 3) {
								ResultTexts [Intro_Screen.CurrentTeamPositions [1]].text = OppositeEleven.OtherTeam;

					
					
						}
				}
		Debug.Log ("Lose match " + Ball.DidWinMatch);
		if (GameConstants.MatchesPlayed == 3 && !Ball.DidWinMatch) {
						if (Ball.LoseCount == 1) {
								ResultTexts [Intro_Screen.CurrentTeamPositions [2]].text = OppositeEleven.OtherTeam;
						}
						if (Ball.LoseCount == 2) {
								ResultTexts [Intro_Screen.CurrentTeamPositions [2]].text = OppositeEleven.OtherTeam;

						}
						if (Ball.LoseCount == 3) {
								ResultTexts [Intro_Screen.CurrentTeamPositions [2]].text = OppositeEleven.OtherTeam;

					
					
						}
				}
		// Cleared so the next visit counts as a loss unless gameplay sets it again.
		Ball.DidWinMatch = false;
				}
	
	
/// <summary>
/// For example, CurrentMatchNo 2 becomes 3, and 3 or above stays at 3.
/// </summary>
void LoadScene()
		{
		Debug.Log ("Matches progressssssss" + GameConstants.MatchesPlayed);
			if (CurrentMatchNo >= 3) {
					CurrentMatchNo = 3;
			} else
					CurrentMatchNo++;

				Application.LoadLevel("04_Gameplay");

		}	
}
