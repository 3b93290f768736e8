/*
 * Highlights the saved team in a table by turning on exactly one of eight objects. Table reads
 * GameConstants.TeamSelected, and values 1 to 7 activate the entry at that value minus one. Any
 * other value, including 8, 0 or a missing key, falls through to the last entry.
 */
using UnityEngine;

public class GTableHighLigh : MonoBehaviour {

	public GameObject[] TeamSelected;
	public Intro_Screen intro;

	void Start () {
		
	}

	public void Table () {

		Debug.Log ( "hgjhkllk" );
		// Each test reads PlayerPrefs again through the property, and the tests run from 1 upward;
		// for example, a saved 3 fails the first two tests and lights index 2.
		if (GameConstants.TeamSelected == 1) {
			// Every branch writes all eight entries, so an earlier highlight is always cleared;
			// the array needs at least eight elements, or an index exception is thrown.
			TeamSelected[0].SetActive(true);
			TeamSelected[1].SetActive(false);
			TeamSelected[2].SetActive(false);
			TeamSelected[3].SetActive(false);
			TeamSelected[4].SetActive(false);
			TeamSelected[5].SetActive(false);
			TeamSelected[6].SetActive(false);
			TeamSelected[7].SetActive(false);
		}

		else if (GameConstants.TeamSelected == 2) {
			TeamSelected[0].SetActive(false);
			TeamSelected[1].SetActive(true);
			TeamSelected[2].SetActive(false);
			TeamSelected[3].SetActive(false);
			TeamSelected[4].SetActive(false);
			TeamSelected[5].SetActive(false);
			TeamSelected[6].SetActive(false);
			TeamSelected[7].SetActive(false);
			
		}

		else if (GameConstants.TeamSelected == 3) {
			TeamSelected[0].SetActive(false);
			TeamSelected[1].SetActive(false);
			TeamSelected[2].SetActive(true);
			TeamSelected[3].SetActive(false);
			TeamSelected[4].SetActive(false);
			TeamSelected[5].SetActive(false);
			TeamSelected[6].SetActive(false);
			TeamSelected[7].SetActive(false);
		}

		else if (GameConstants.TeamSelected == 4) {
			TeamSelected[0].SetActive(false);
			TeamSelected[1].SetActive(false);
			TeamSelected[2].SetActive(false);
			TeamSelected[3].SetActive(true);
			TeamSelected[4].SetActive(false);
			TeamSelected[5].SetActive(false);
			TeamSelected[6].SetActive(false);
			TeamSelected[7].SetActive(false);
		}
		else if (GameConstants.TeamSelected == 5) {
			TeamSelected[0].SetActive(false);
			TeamSelected[1].SetActive(false);
			TeamSelected[2].SetActive(false);
			TeamSelected[3].SetActive(false);
			TeamSelected[4].SetActive(true);
			TeamSelected[5].SetActive(false);
			TeamSelected[6].SetActive(false);
			TeamSelected[7].SetActive(false);
		}	

		else if (GameConstants.TeamSelected == 6) {
			TeamSelected[0].SetActive(false);
			TeamSelected[1].SetActive(false);
			TeamSelected[2].SetActive(false);
			TeamSelected[3].SetActive(false);
			TeamSelected[4].SetActive(false);
			TeamSelected[5].SetActive(true);
			TeamSelected[6].SetActive(false);
			TeamSelected[7].SetActive(false);
		}

		else if (GameConstants.TeamSelected == 7) {
			TeamSelected[0].SetActive(false);
			TeamSelected[1].SetActive(false);
			TeamSelected[2].SetActive(false);
			TeamSelected[3].SetActive(false);
			TeamSelected[4].SetActive(false);
			TeamSelected[5].SetActive(false);
			TeamSelected[6].SetActive(true);
			TeamSelected[7].SetActive(false);
		}	
		else{
			TeamSelected[0].SetActive(false);
			TeamSelected[1].SetActive(false);
			TeamSelected[2].SetActive(false);
			TeamSelected[3].SetActive(false);
			TeamSelected[4].SetActive(false);
			TeamSelected[5].SetActive(false);
			TeamSelected[6].SetActive(false);
			TeamSelected[7].SetActive(true);
		}
	}
}
