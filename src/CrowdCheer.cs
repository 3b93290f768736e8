/*
 * Plays a brief crowd celebration in which the crowd image and one random cheerleader bob once,
 * then a coroutine hides the crowd.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class CrowdCheer : MonoBehaviour {
	
	public GameObject CrowdParent;
	public Transform crowdImage;
	public Transform[] cheergirls;
	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		HOTween.To(crowdImage, 0.5f, new TweenParms().
			Prop("localPosition", new PlugVector3Y(-0.67f)).Loops(1, LoopType.Yoyo).Ease(EaseType.Linear));
		
		// Integer Random.Range excludes its upper bound, so only cheergirls 0 or 1 are chosen.
		HOTween.To(cheergirls[Random.Range(0,2)], 0.5f, new TweenParms().Prop("localPosition", new PlugVector3Y(0.18f)).Loops(1, LoopType.Yoyo).Ease(EaseType.EaseInCubic).
				OnComplete(gameObject, "Hide"));
		StartCoroutine(Hide());
	}
	
	public IEnumerator Hide () {
		yield return new WaitForSeconds (0.5f);
		Debug.Log("Hidden");
		CrowdParent.SetActive(false);
	}
	
	void Update () {
	
	}

}
