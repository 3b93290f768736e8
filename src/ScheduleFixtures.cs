/*
 * Recolours the first three text meshes of the array whose team name exactly matches
 * GameConstants.SelectedTeam, all with the same colour. The comparison is case-sensitive and
 * literal, so the stored names must be spelled exactly as tested here, for example "South Africa"
 * with a space and "Srilanka" without one. SelectedTeam can equal only one of these strings, so at
 * most one array is recoloured. When no team matches, every mesh keeps its colour. The matching
 * array must hold at least three elements, or indexing fails. Update does nothing.
 */
using UnityEngine;
public class ScheduleFixtures : MonoBehaviour {
	public tk2dTextMesh[] india;
		public tk2dTextMesh[] pakistan;
		public tk2dTextMesh[] srilanka;
		public tk2dTextMesh[] southafrica;
		public tk2dTextMesh[] australia;
		public tk2dTextMesh[] newzealand;
		public tk2dTextMesh[] bangladesh;
		public tk2dTextMesh[] england;


	// Use this for initialization
	void Start () {
			// The eight blocks differ only in the array they index.
			if (GameConstants.SelectedTeam == "India") {
					india [0].color = new Color (215f,216f,0f, 265f);
					
					india [1].color = new Color (215f,216f,0f, 265f);
					
					india [2].color = new Color (215f,216f,0f, 265f);

			}
			if (GameConstants.SelectedTeam == "Pakistan") {
					pakistan [0].color = new Color (215f,216f,0f, 265f);
					
					pakistan [1].color = new Color (215f,216f,0f, 265f);
					
					pakistan [2].color = new Color (215f,216f,0f, 265f);
					
			}
			if (GameConstants.SelectedTeam == "Srilanka") {
					srilanka [0].color = new Color (215f,216f,0f, 265f);
					
					srilanka [1].color = new Color (215f,216f,0f, 265f);
					
					srilanka [2].color = new Color (215f,216f,0f, 265f);
					
			}
			if (GameConstants.SelectedTeam == "South Africa") {
					southafrica [0].color = new Color (215f,216f,0f, 265f);
					
					southafrica [1].color = new Color (215f,216f,0f, 265f);
					
					southafrica [2].color = new Color (215f,216f,0f, 265f);
					
			}
			if (GameConstants.SelectedTeam == "New Zealand") {
					newzealand [0].color = new Color (215f,216f,0f, 265f);
					
					newzealand [1].color = new Color (215f,216f,0f, 265f);
					
					newzealand [2].color = new Color (215f,216f,0f, 265f);
					
			}
			if (GameConstants.SelectedTeam == "Bangladesh") {
					bangladesh [0].color = new Color (215f,216f,0f, 265f);
					
					bangladesh [1].color = new Color (215f,216f,0f, 265f);
					
					bangladesh [2].color = new Color (215f,216f,0f, 265f);
					
			}
			if (GameConstants.SelectedTeam == "England") {
					england [0].color = new Color (215f,216f,0f, 265f);
					
					england [1].color = new Color (215f,216f,0f, 265f);
					
					england [2].color = new Color (215f,216f,0f, 265f);
					
			}
				if (GameConstants.SelectedTeam == "Australia") {
					australia [0].color = new Color (215f,216f,0f, 265f);
					
					australia [1].color = new Color (215f,216f,0f, 265f);
					
					australia [2].color = new Color (215f,216f,0f, 265f);
					
					}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
