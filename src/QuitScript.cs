/*
 * Drives the main menu. Start shows a bottom banner, preloads _LoadChartboostGameOver, and
 * alternates interstitials on each scene load using the PlayerPrefs key "LevelFlagsss". Quit
 * alternates its own interstitial through a separate key, hides the menu buttons, and opens the
 * exit dialog. Yes exits the application. No reloads the main menu through LM.
 */
using UnityEngine;
public class QuitScript : MonoBehaviour {
	public GameObject Select;
	public GameObject QuitGame;
	public GameObject MoreButton;
	public GameObject RateButton;
	public GameObject SoldierButton;
	public GameObject ExitDialog;
	public LevelManager LM;
	public GameObject title;
	// Use this for initialization
	void Start () {

		AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.SmartBanner, AdmobAd.AdLayout.Bottom);
		AdmobAd.Instance().ShowBannerAd();
		AdsTest._LoadChartboostGameOver();
		


		// A missing key reads as 0, so the first load shows _ShowLeadboltIntertestial and stores
		// 1. The next load shows _ShowAdmobIntertitial and stores 0.
		if(PlayerPrefs.GetInt("LevelFlagsss")==0)
		{
			AdsTest._ShowLeadboltIntertestial();
			PlayerPrefs.SetInt("LevelFlagsss",1);
		}
		else
		{
			AdsTest._ShowAdmobIntertitial();
			PlayerPrefs.SetInt("LevelFlagsss",0);
		}



		ExitDialog.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	}
	public void Quit()
	{
		// "LevelFlsss" is a different key from the one in Start, so the two alternations run
		// independently.
		if(PlayerPrefs.GetInt("LevelFlsss")==0)
		{
			AdsTest._ShowAdmobIntertitial();
			PlayerPrefs.SetInt("LevelFlsss",1);
		}
		else
		{
			AdsTest._ShowChartboostIntertitial();
			PlayerPrefs.SetInt("LevelFlsss",0);
		}

		Select.SetActive(false);
		QuitGame.SetActive(false);
		MoreButton.SetActive(false);
		SoldierButton.SetActive(false);
		RateButton.SetActive(false);
		ExitDialog.SetActive(true);
		title.SetActive(false);
		
	}

	public void Yes()
	{	
		
		Debug.Log("quit");
		Application.Quit();
		
	}
	
	public void No()
	{
		
		
		LM.back_MainMenue();
		
	}
	
	
	
}
