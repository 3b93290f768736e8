using UnityEngine;

public class Test : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Turns the object by a fixed 90 degrees each frame, so the spin rate follows the frame
		// rate.
		transform.Rotate (Vector3.forward * -90f);
		}
}
