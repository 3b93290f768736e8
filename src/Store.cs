using UnityEngine;
using System.Collections;
/// <summary>
/// Shows the saved coin total and fades the screen in; each coin pack asks the app store for its
/// purchase, and only a paid answer adds the pack's coins.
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
		InAppBilling.ActionPurchaseAnswered += OnPurchaseAnswered;
	}
	void OnDisable()
	{
		InAppBilling.ActionPurchaseAnswered -= OnPurchaseAnswered;
	}
	void OnPurchaseAnswered(string productId, bool paid)
	{
		// The product id ends in the pack's coins, as in "coins_250".
		if(paid)
		{
			PlayerPrefs.SetInt("TOTAL_COINS", PlayerPrefs.GetInt("TOTAL_COINS") + int.Parse(productId.Substring(6)));
			PlayerPrefs.Save();
			CoinsText.text =   CoinsBText.text = PlayerPrefs.GetInt("TOTAL_COINS").ToString();
		}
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
		InAppBilling.Instance.Purchase("coins_100");
	}
	void PurchaseCoinPack250()
	{
		InAppBilling.Instance.Purchase("coins_250");
	}
	void PurchaseCoinPack500()
	{
		InAppBilling.Instance.Purchase("coins_500");
	}
	void PurchaseCoinPack800()
	{
		InAppBilling.Instance.Purchase("coins_800");
	}
	void PurchaseCoinPack1000()
	{
		InAppBilling.Instance.Purchase("coins_1000");
	}
	void PurchaseCoinPack1500()
	{
		InAppBilling.Instance.Purchase("coins_1500");
	}

}
