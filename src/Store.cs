using UnityEngine;
using System.Collections;
/// <summary>
/// Shows the saved coin total and fades the screen in; the purchase handlers take no action.
/// </summary>
public class Store : MonoBehaviour {
	public tk2dSprite Fade;
	public tk2dTextMesh CoinsText;
	public tk2dTextMesh CoinsBText;

	void Start ()
	{
		// Both labels show the same value read from TOTAL_COINS.
		CoinsText.text =   CoinsBText.text = PlayerPrefs.GetInt("TOTAL_COINS").ToString();

		StartCoroutine("FadingScreen");


	}
	public static void Init()
	{
	}
	public static void CheckunfinishedTransactions()
	{
	}
	void OnEnable()
	{
	}
	void OnDisable()
	{
	}
	IEnumerator FadingScreen()
	{
		float i = 1.0f;
		while(i > 0.0f)
		{								
			Fade.color = new Color(0f,0f,0f,i);
			yield return new WaitForSeconds(0.01f);
			i-=0.01f;
		}
	}
	/// <summary>
	/// Called by name, so renaming it breaks the button that refers to it.
	/// </summary>
	void Btn_Back()
	{
		Application.LoadLevel("02_Intro_Screen");
	}
	void PurchaseCoinPack100()
	{
	}
	void PurchaseCoinPack250()
	{
	}
	void PurchaseCoinPack500()
	{
	}
	void PurchaseCoinPack800()
	{
	}
	void PurchaseCoinPack1000()
	{
	}
	void PurchaseCoinPack1500()
	{
	}

}
