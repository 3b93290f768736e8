/*
 * Runs the challenge pages screen: it fades in from black, may show an install popup with the
 * banner hidden, and places a sliding panel on the page of the last challenge. Swipes and arrow
 * buttons move the panel one 4-unit page with HOTween, and each tween's completion callback sets
 * the arrow toward that end. The swipe handler is added to a static event in Start and removed in
 * OnDisable.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class Challenges_Screen : MonoBehaviour {

		public tk2dSprite	Fade;
		public GameObject	Panel;
		public GameObject	UpsPopUp;
		public static bool	UpsShow;
		public GameObject 	LeftArrow;
		public GameObject	RightArrow;
		void Start ()
		{
				if (UpsShow == false && GameConstants.UpsInstalled == false) {
						UpsPopUp.SetActive (true);
						CysaTix.HideBanner ();				
				}
				Fade.gameObject.SetActive (true);
				StartCoroutine ("FadingScreen");
			
				LeftArrow.SetActive (false);
		
				// Eight challenges per page: challenge 12 opens page two at x = -4, and challenge
				// 30 opens page four at -12.
				if (Gameplay.ChallengeNumber > 8 && Gameplay.ChallengeNumber < 17) {
						Panel.transform.localPosition = new Vector3 (-4.0f, 0, 0);
						LeftArrow.SetActive (true);
				} else if (Gameplay.ChallengeNumber > 16 && Gameplay.ChallengeNumber < 25) {
						Panel.transform.localPosition = new Vector3 (-8.0f, 0, 0);			
						LeftArrow.SetActive (true);
				} else if (Gameplay.ChallengeNumber > 24) {
						Panel.transform.localPosition = new Vector3 (-12.0f, 0, 0);
				
						LeftArrow.SetActive (true);
				}
				Gesture.onSwipeE += HandleonSwipeE;
		}

		void OnDisable(){
			Gesture.onSwipeE -= HandleonSwipeE;
		}

		void HandleonSwipeE (SwipeInfo sw)
		{
			if(sw.direction.x > 0){
				if( Panel.transform.position.x < -1){
					Btn_PreviousPage();
				}
			}
			if(sw.direction.x  < 0){
				if( Panel.transform.position.x > -9){
					Btn_NextPage();
				}
			}
		}

		public void InstallUPS ()
		{
				CysaTix.ShowBanner ();
				GameConstants.UpsInstalled = true;
				UpsShow = true;
				Application.OpenURL ("market://details?id=com.peltavia.UPS");
				UpsPopUp.SetActive (false);
				Time.timeScale = 1.0f;
		}
	
		public void CloseUPSPopUp ()
		{
				CysaTix.ShowBanner ();
				UpsShow = true;
				UpsPopUp.SetActive (false);
				Time.timeScale = 1.0f;
		}
		

		/// <summary>
		/// Alpha drops by 0.01 after each 0.01-second wait, so it takes about 100 steps and at
		/// least one second to clear.
		/// </summary>
		IEnumerator FadingScreen ()
		{
				float i = 1.0f;
				while (i > 0.0f) {
						Fade.color = new Color (0.0f, 0.0f, 0.0f, i);
						yield return new WaitForSeconds (0.01f);
						i -= 0.01f;
				}
		}


		void Btn_Back ()
		{
				Application.LoadLevel ("02_Intro_Screen");
		}
		void Btn_NextPage ()
		{
		   if (Panel.transform.localPosition.x > -9 && !HOTween.IsTweening (Panel.transform)) {
			// The true flag makes the move relative, one page left; IsTweening ignores presses
			// mid-slide, and arriving at -12 hides the right arrow.
			HOTween.To (Panel.transform, 0.5f, new TweenParms ().Prop ("localPosition", new Vector3 (-4.0f, 0, 0), true).Ease (EaseType.EaseInQuart).OnComplete (delegate() {
				RightArrow.SetActive(Panel.transform.localPosition.x > -11);
			}));
		   }
				LeftArrow.SetActive (true);

		}
		void Btn_PreviousPage ()
		{

		  if (Panel.transform.localPosition.x < -1 && !HOTween.IsTweening (Panel.transform)) {
			HOTween.To (Panel.transform, 0.5f, new TweenParms ().Prop ("localPosition", new Vector3 (4.0f, 0, 0), true).Ease (EaseType.EaseInQuart).OnComplete (delegate() {
				LeftArrow.SetActive(Panel.transform.localPosition.x < -1);
			}));
		  }
				RightArrow.SetActive (true);
		
		}
}
