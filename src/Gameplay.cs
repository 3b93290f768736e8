using UnityEngine;

/// <summary>
/// The batting controller on the main camera: a tap swings the bat with a random shot, and
/// PlayerDefaultPosition puts the batsman back after each ball. The statics carry the chosen mode
/// and challenge goals into the gameplay scene.
/// </summary>
public class Gameplay : MonoBehaviour {

	public static bool IsAChallenge;
	public static bool Endless;
	public static int ChallengeNumber;
	public static int NoOfBalls;
	public static int NoOfRuns;
	public static int NoOfSixs;
	public static int NoOfFours;
	public static int PowerupSelected;

	public GameObject Bat;
	public int Var;
	public bool angle;

	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			// Var picks one of Ball's seven shots, 0 to 6.
			Var = Random.Range (0, 7);
			angle = true;
		}
	}

	/// <summary>
	/// Sent by Ball after every ball. Ball switches the bat's collider off on a hit, so it is
	/// switched on again here for the next ball.
	/// </summary>
	void PlayerDefaultPosition () {
		angle = false;
		Bat.GetComponent<BoxCollider> ().enabled = true;
	}
}
