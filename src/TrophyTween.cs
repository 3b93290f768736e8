/*
 * Slides the trophy's local Y to 0 over half a second and spins the glow. After eight seconds it
 * shows the next button and hides the parent.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;
public class TrophyTween : MonoBehaviour {

	public GameObject NextButton;
	public GameObject Parent;
	public Transform Trophy;
	public Transform Glow;
	// Use this for initialization
	void Start () {
		HOTween.To(Trophy,0.5f,new TweenParms().Prop("localPosition",new PlugVector3Y(0)).Ease(EaseType.Linear));
		StartCoroutine (Hide());
	}

	public IEnumerator Hide(){
		yield return new WaitForSeconds (8f);
		NextButton.SetActive (true);
		Parent.SetActive (false);
	}
	// Update is called once per frame
	void Update () {
		// Turns the glow at 100 × 0.5 = 50 degrees per second, whatever the frame rate.
		Glow.Rotate (new Vector3 (0f, 0f, 100f) * Time.deltaTime * 0.5f);
			}
}
