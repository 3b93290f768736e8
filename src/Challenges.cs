/*
 * Challenge buttons unlock once the saved unlock count reaches the number in the object's name,
 * and when pressed they copy their targets into Gameplay statics and load gameplay through the
 * loading scene.
 */
using UnityEngine;

public class Challenges : MonoBehaviour {

		public GameObject LockIcon;
		public int NoOfBalls;
		public int NoOfRuns;
		public int NoOfSixs;
		public int NoOfFours;
		void Start ()
		{
				// The number is parsed from character 10 onward, so a shorter or non-numeric name
				// throws.
				if (PlayerPrefs.GetInt ("CHALLENGES_UNLOCKED") >= int.Parse (gameObject.name.Substring (10))) {
						GetComponent<tk2dButton> ().enabled = true;
						LockIcon.SetActive (false);
				}
		}
		
		public void SetThisChallenge ()
		{
				Gameplay.IsAChallenge = true;
				Gameplay.ChallengeNumber = int.Parse (gameObject.name.Substring (10));
				Gameplay.NoOfBalls = NoOfBalls;
				Gameplay.NoOfRuns = NoOfRuns;
				Gameplay.NoOfSixs = NoOfSixs;
				Gameplay.NoOfFours = NoOfFours;

				Loading.ToLoadScreen = "04_Gameplay";
				Application.LoadLevel ("06_Loading");
		
		}

}
