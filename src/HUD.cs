/*
 * Sets up the match HUD by showing the lineup object for the saved team number and writing the
 * saved team name into the first text field.
 */
using UnityEngine;

public class HUD : MonoBehaviour {

	public tk2dTextMesh[] matchdetails;
	public GameObject[] SelectedTeamEleven;
	void Start () {
		// Team values 1 to 8 map to indexes 0 to 7, and any other value activates nothing.
		if(GameConstants.TeamSelected == 1){
			SelectedTeamEleven[0].SetActive(true);
		}
		if(GameConstants.TeamSelected == 2){
			SelectedTeamEleven[1].SetActive(true);
		}
		if(GameConstants.TeamSelected == 3){
			SelectedTeamEleven[2].SetActive(true);
		}
		if(GameConstants.TeamSelected == 4){
			SelectedTeamEleven[3].SetActive(true);
		}
		if(GameConstants.TeamSelected == 5){
			SelectedTeamEleven[4].SetActive(true);
		}
		if(GameConstants.TeamSelected == 6){
			SelectedTeamEleven[5].SetActive(true);
		}
		if(GameConstants.TeamSelected == 7){
			SelectedTeamEleven[6].SetActive(true);
		}
		if(GameConstants.TeamSelected == 8){
			SelectedTeamEleven[7].SetActive(true);
		}

		matchdetails [0].text = GameConstants.SelectedTeam;
	}
	

	void Update () {

	}
}
