/*
 * Waits three seconds with the banner showing, then hides it and loads the scene named in the
 * static ToLoadScreen.
 */
using UnityEngine;

public class Loading : MonoBehaviour
{public static string ToLoadScreen;
	// Use this for initialization
	void Start ()
	{   Time.timeScale = 1;
        CysaTix.HideBanner();
        CysaTix.ShowBannerRect();
        Invoke("LoadScene",3);
	}
	void LoadScene()
	{   CysaTix.HideBanner();
		Application.LoadLevel(ToLoadScreen);
	}
}
