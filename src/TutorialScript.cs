/*
 * Loops two hand transforms endlessly with linear, restarting tweens as a gesture hint. StartGame
 * hides the panel and Home loads the intro scene.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;
public class TutorialScript : MonoBehaviour {
	public Transform[] Hand;
	public GameObject Parent;
	// Use this for initialization
	void Start () {
			// Hand needs at least two entries. The first moves along X to 0 and the second moves
			// to a fixed local point.
			HOTween.To(Hand[0],1.2f,new TweenParms().Prop("localPosition",new PlugVector3X(0)).Loops(-1,LoopType.Restart).Ease(EaseType.Linear));
		HOTween.To(Hand[1],1.2f,new TweenParms().Prop("localPosition",new Vector3(-0.150f,0.040f,-8.4f)).Loops(-1,LoopType.Restart).Ease(EaseType.Linear));
	}

	public void StartGame(){
		Parent.SetActive (false);
	}

	public void Home(){
		Application.LoadLevel ("02_Intro_Screen");
	}
}
