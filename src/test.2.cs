/*
 * Builds a timed sequence. Each Animation gets two clips under new names and plays them queued in
 * the order 1, 2, 1, each waiting for the previous one with a 0.3 s crossfade. Snow starts at 7 s,
 * and the two texts drop in at 15 s and 17 s.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class test : MonoBehaviour {

	public Animation Mo;
	public Animation Ki;
	public Transform[] Shadows;
	public AnimationClip[] MoAnim;
	public AnimationClip[] KiAnim;
	public int i;
	public ParticleSystem[] Snows;
	public Transform[] GameTexts;

	// Use this for initialization
	void Start () {
		Mo.AddClip (MoAnim [0],"1");
		Mo.AddClip (MoAnim [1],"2");
		Mo.CrossFadeQueued ("1",0.3f,QueueMode.CompleteOthers);
		Mo.CrossFadeQueued ("2",0.3f,QueueMode.CompleteOthers);
		Mo.CrossFadeQueued ("1",0.3f,QueueMode.CompleteOthers);

		Ki.AddClip (KiAnim [0],"11");
		Ki.AddClip (KiAnim [1],"21");
		Ki.CrossFadeQueued ("11",0.3f,QueueMode.CompleteOthers);
		Ki.CrossFadeQueued ("21",0.3f,QueueMode.CompleteOthers);
		Ki.CrossFadeQueued ("11",0.3f,QueueMode.CompleteOthers);
		Invoke ("Count1",7f);
		Invoke ("ShowText1",15f);
		Invoke ("ShowText2",17f);

	}
	

	// Update is called once per frame
	void Update () {
		// Resets both shadows to a fixed world rotation every frame, overriding any rotation
		// inherited from their parents.
		Shadows [0].rotation = Quaternion.Euler (118f, -180f, -1.5f);
		Shadows [1].rotation = Quaternion.Euler (118f, -180f, -1.5f);
		if(Input.GetKey(KeyCode.W))
			{
			CancelInvoke("Count");
			}
	
	}
	/// <summary>
	/// Each call adds one to i. At 65 or more it cancels pending Count invokes and plays both snow
	/// systems.
	/// </summary>
	void Count(){

		i++;
		Debug.Log (i);
		if (i >= 65) {
			CancelInvoke ("Count");
			Snows[0].Play();
			Snows[1].Play();
				}
		
	}

	void Count1(){
		
		
		Snows[0].Play();
		Snows[1].Play();
		
	}
	void ShowText1(){
		// Passing false to Prop makes the vector an absolute target position rather than an
		// offset.
		HOTween.To(GameTexts[0],0.5f,new TweenParms().Prop("localPosition",new Vector3(0,-0.675f,0),false).Ease(EaseType.EaseOutBounce));
	}
	void ShowText2(){
		HOTween.To(GameTexts[1],0.5f,new TweenParms().Prop("localPosition",new Vector3(0,-0.830f,0),false).Ease(EaseType.EaseOutBounce));
	}

}
