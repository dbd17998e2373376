// Stand-ins for the ad and device SDKs that AdsTest and the menus call: the AdMob plug-in (AdmobAd),
// Chartboost (ChartboostSDK), Leadbolt (AppTrackerUnitySDK) and Etcetera (EtceteraAndroid). No ad is
// fetched or shown: each call is written to Host.Log, so a run can see which network was asked for what.
using UnityEngine;

public class AdmobAd
{
	public enum BannerAdType { Universal_SmartBanner, SmartBanner }
	public enum AdLayout { Bottom_Centered, Bottom }

	static readonly AdmobAd instance = new AdmobAd();
	public static AdmobAd Instance() => instance;
	public void LoadBannerAd(BannerAdType adType, AdLayout layout) => Host.Write($"AdmobAd.LoadBannerAd({adType}, {layout})");
	public void ShowBannerAd() => Host.Write("AdmobAd.ShowBannerAd()");
	public void HideBannerAd() => Host.Write("AdmobAd.HideBannerAd()");
	public void LoadInterstitialAd(bool show) => Host.Write($"AdmobAd.LoadInterstitialAd({show})");
}

public static class EtceteraAndroid
{
	public static void initTTS() => Host.Write("EtceteraAndroid.initTTS()");
	public static void showAlert(string title, string message, string positiveButton, string negativeButton) =>
		Host.Write($"EtceteraAndroid.showAlert({title}, {message}, {positiveButton}, {negativeButton})");
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;
		CBLocation(string name) { this.name = name; }
		public override string ToString() => name;
	}

	public static class CBExternal
	{
		public static void init() => Host.Write("CBExternal.init()");
		public static void cacheInterstitial(CBLocation location) => Host.Write($"CBExternal.cacheInterstitial({location})");
		public static void showInterstitial(CBLocation location) => Host.Write($"CBExternal.showInterstitial({location})");
	}
}

namespace AppTrackerUnitySDK
{
	public static class AppTrackerAndroid
	{
		public static void startSession(string appId) => Host.Write($"AppTrackerAndroid.startSession({appId})");
		public static void loadModuleToCache(string placement) => Host.Write($"AppTrackerAndroid.loadModuleToCache({placement})");
		public static void loadModule(string placement) => Host.Write($"AppTrackerAndroid.loadModule({placement})");
	}
}
