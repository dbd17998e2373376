/*
 * Provides the same scene-switching button handlers as LevelManager. Here, Start loads a smart
 * banner anchored to the bottom, shows it, and then shows an interstitial through AdsTest.
 */
using UnityEngine;
public class LevelManager1 : MonoBehaviour {
	
	private int a=2;
	void Start ()
	{
		// The banner is requested before ShowBannerAd is called, so the show call has an ad to
		// display.
		AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.SmartBanner, AdmobAd.AdLayout.Bottom);
		AdmobAd.Instance().ShowBannerAd();
		
		AdsTest._ShowAdmobIntertitial();
	}
	public void LoadLevel(int a)
	{
		Application.LoadLevel(a);
	}
	public void back()
	{
		
		Application.LoadLevel("levelSelection");
	}
	public void SelectLevel()
	{
		
		Application.LoadLevel("levelSelection");
	}
	public void back_MainMenue()
	{
		Application.LoadLevel("MainMenue");
	}
	
	
	public void More()
	{
		// Unlike LevelManager.More, this opens a fixed store page URL directly rather than going
		// through AdsTest.
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Zalrolia");
	}
	public void Hint_Pistol()
	{
		Application.LoadLevel("HintPistol");
	}
	public void Hint_Uzi()
	{
		Application.LoadLevel("HintUzi");
	}
	public void Hint_ShortGun()
	{
		Application.LoadLevel("HintShortGun");
	}
	public void Hint_Bazooka()
	{
		Application.LoadLevel("HintBazooka");
	}
	public void Hint_Bomb()
	{
		Application.LoadLevel("HintBomb");
	}
	public void Back_to_Pistol()
	{
		Application.LoadLevel("pistol");
	}
	
	public void Back_to_Uzi()
	{
		Application.LoadLevel("Uzi");
	}
	public void Back_to_ShortGun()
	{
		Application.LoadLevel("ShortGUn");
	}
	public void Back_to_bazooka()
	{
		Application.LoadLevel("bazooka");
	}
	public void Back_to_bomb()
	{
		Application.LoadLevel("finalBomb");
	}
}
