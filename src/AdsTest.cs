/*
 * Static helpers that start ad-network sessions, show, cache or hide ads, open an exit alert and
 * open store pages. Most calls first check that the game runs on Android and do nothing elsewhere.
 * LoadAdnetwork alternates between a Leadbolt and an AdMob interstitial, using a flag kept in
 * PlayerPrefs so the alternation carries across app restarts. Chartboost interstitials can be
 * cached with _LoadChartboostGameOver before _ShowChartboostIntertitial displays them.
 */
using UnityEngine;
using AppTrackerUnitySDK;
using ChartboostSDK;

public class AdsTest {

	public static string UnityAdsId = "";
	public static string LeadboltAppID = "YOUR_LEADBOLT_APP_ID";
	public static string FlurryAnalyticsID = "";
	public static string AdColonyAppID = "";
	public static string AdColonyAppVersion = "version:1.0,store:google";
	public static string AdColonyZoneID = "";
	public static string AdTapsyID = "";
	
	public static string _AppName = "Weapon Simulator Free";
	public static string _AppPackage = "com.dorvadex.weapon.simulator.free";
	public static string _Email = "";
	public static string _Build_Version = "1,1.0";
	
	// Use this for initialization
	public static void InitializAds () {
		if(Application.platform == RuntimePlatform.Android)
		{
			EtceteraAndroid.initTTS();
			
			// Starts a Leadbolt session with the app ID, then pre-loads the "inapp" module so a
			// later loadModule call can show it.
			AppTrackerAndroid.startSession(LeadboltAppID);
			AppTrackerAndroid.loadModuleToCache("inapp");
			
			CBExternal.init();
		}
	}

	#region Leadbolt Ads
	public static void StartSessionLeadbolt()
	{
		AppTrackerAndroid.startSession(LeadboltAppID);
		AppTrackerAndroid.loadModuleToCache("inapp");
		CBExternal.init();
		
	}
	
	#endregion
	
	#region Admob Ads	
	public static void _ShowAdMobBanner()
	{	
		if(Application.platform == RuntimePlatform.Android)
		{
			// Loads a smart banner anchored at bottom centre before showing it.
			AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.Universal_SmartBanner,AdmobAd.AdLayout.Bottom_Centered);
			AdmobAd.Instance().ShowBannerAd();
		}
	}
	public static void _HideAdMobBanner(bool isHidden)
	{	
		if(Application.platform == RuntimePlatform.Android)
		{
			// Passing true hides the banner, and false shows it again.
			if(isHidden)
				AdmobAd.Instance().HideBannerAd();
			else
				AdmobAd.Instance().ShowBannerAd();
		}
	}
	
	public static void _ShowAdmobIntertitial()
	{	
		AdmobAd.Instance().LoadInterstitialAd(false);
		
	}
	#endregion
	
	#region Chartboost
	
	public static void _ShowChartboostIntertitial()
	{
		CBExternal.showInterstitial(CBLocation.Default);
	}

	#endregion
	#region LeadBolt
	
	public static void _ShowLeadboltIntertestial()
	{
		AppTrackerAndroid.loadModule("inapp");
	}
	#endregion
	#region Chartboost
	public static void _LoadChartboostGameOver()
	{
		CBExternal.cacheInterstitial(CBLocation.Default);	
	}
	#endregion
	
	#region Leadbolt
	public static void LoadLeadbolt()
	{
		AppTrackerAndroid.startSession(LeadboltAppID);
		AppTrackerAndroid.loadModuleToCache("inapp");
	}
	#endregion
	
	public static void LoadAdnetwork()
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			// GetInt returns 0 for a missing key, so the first call shows Leadbolt and stores 1,
			// and the next call loads AdMob and stores 0. Any other stored value does nothing.
			if(PlayerPrefs.GetInt("Adflag") == 0)
			{
				PlayerPrefs.SetInt("Adflag",1);
				_ShowLeadboltIntertestial();	
			}
			else if(PlayerPrefs.GetInt("Adflag") == 1)
			{
				AdmobAd.Instance().LoadInterstitialAd(false);
				PlayerPrefs.SetInt("Adflag",0);	
			}
		}
	}
	
	public static void ExitDialog()
	{
		EtceteraAndroid.showAlert("Alert","Are You Sure You Want to Exit?","Yes","Not Now");
	}
	public static void MoreApps()
	{
		Application.OpenURL("market://search?q=pub:Dorvadex");
	}
	public static void RateUs()
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			// Builds the store details URL from _AppPackage.
			Application.OpenURL("market://details?id="+_AppPackage);
		}
	}
	public static void LoadLeadBolt()
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			AppTrackerAndroid.startSession (LeadboltAppID);
			AppTrackerAndroid.loadModuleToCache("inapp");
		}
	}
}
