/*
 * On first run, seeds the saved counters to zero and the challenge count to one. It then fades a
 * black overlay out, waits, fades it back in and loads the intro scene. Update hides the banners
 * every frame while the splash is shown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;



public class Splash_Screen : MonoBehaviour
{
	public tk2dSprite Fade;
	public GameObject NormetixLogo;
	public GameObject SoltemexLogo;
	public GameObject MarinatingLogo;
	
	void Start()
	{	

		HOTween.Init(true,true,true);
		// The key acts as a first-run marker, so existing saves keep their totals.
		if(!PlayerPrefs.HasKey("CHALLENGES_UNLOCKED"))
		{
			PlayerPrefs.SetInt("CHALLENGES_UNLOCKED",1);
			PlayerPrefs.SetInt("TOTAL_COINS",0);
			PlayerPrefs.SetInt("TOTAL_CENTURIES",0);
			PlayerPrefs.SetInt("TOTAL_RUNS",0);
			PlayerPrefs.SetInt("TOTAL_SIXES",0);
			PlayerPrefs.SetInt("TOTAL_FOURS",0);
		}
		ImmersiveMode.Instance.EnableImmersiveMode();
		StartCoroutine("FadingScreen");
	}

	void Update()
	{		
		
		CysaTix.HideBanner ();
		CysaTix.HideBannerLevel ();
	}
	
	/// <summary>
	/// The fade-out takes 100 steps of at least 0.01 s each, so about one second or more. The
	/// fade-in uses steps of 0.025, so it takes 40 steps.
	/// </summary>
	IEnumerator FadingScreen()
	{
		float i = 1.0f;
		while(i > 0.0f)
		{								
			Fade.color = new Color(0f,0f,0f,i);
			yield return new WaitForSeconds(0.01f);
			i-=0.01f;
		}
		yield return new WaitForSeconds(2f);
		float j = 0.0f;
		while(j < 1.0f)
		{								
			Fade.color = new Color(0f,0f,0f,j);
			yield return new WaitForSeconds(0.01f);
			j+=0.025f;
		}
		Application.LoadLevel("02_Intro_Screen");
	}
	
}
