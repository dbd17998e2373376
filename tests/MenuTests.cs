using System.IO;
using UnityEngine;
using Xunit;

public class AdsTests : EngineTest
{
	static string[] Calls(System.Action calls)
	{
		Host.Log.Clear();
		calls();
		return Host.Log.ToArray();
	}

	[Fact]
	public void OnAndroidLoadaddInitialisesTheNetworksAndTheFacadeAsksEach()
	{
		Application.platform = RuntimePlatform.Android;
		// Awake and Start run on the first Host.Frame after AddComponent, so wrapping that one
		// frame captures the four start-up lines in the order they are written.
		Scene.Make("Ads").AddComponent<loadadd>();
		Assert.Equal(new[] { "EtceteraAndroid.initTTS()", "AppTrackerAndroid.startSession(YOUR_LEADBOLT_APP_ID)",
			"AppTrackerAndroid.loadModuleToCache(inapp)", "CBExternal.init()" }, Calls(() => Scene.Frames(1)));
		// There are nine lines for eight calls: _ShowAdMobBanner gives both LoadBannerAd and
		// ShowBannerAd, and _HideAdMobBanner(false) is expected to show the banner again rather
		// than hide it.
		Assert.Equal(new[] { "AdmobAd.LoadBannerAd(Universal_SmartBanner, Bottom_Centered)", "AdmobAd.ShowBannerAd()",
			"AdmobAd.HideBannerAd()", "AdmobAd.ShowBannerAd()", "AdmobAd.LoadInterstitialAd(False)",
			"CBExternal.cacheInterstitial(Default)", "CBExternal.showInterstitial(Default)", "AppTrackerAndroid.loadModule(inapp)",
			"EtceteraAndroid.showAlert(Alert, Are You Sure You Want to Exit?, Yes, Not Now)" }, Calls(() =>
		{
			AdsTest._ShowAdMobBanner();
			AdsTest._HideAdMobBanner(true);
			AdsTest._HideAdMobBanner(false);
			AdsTest._ShowAdmobIntertitial();
			AdsTest._LoadChartboostGameOver();
			AdsTest._ShowChartboostIntertitial();
			AdsTest._ShowLeadboltIntertestial();
			AdsTest.ExitDialog();
		}));
		// RateUs and MoreApps open store links rather than writing to the log. OpenedUrl keeps
		// only the last URL, so each is checked right after its own call.
		AdsTest.RateUs();
		Assert.Equal("market://details?id=com.dorvadex.weapon.simulator.free", Host.OpenedUrl);
		AdsTest.MoreApps();
		Assert.Equal("market://search?q=pub:Dorvadex", Host.OpenedUrl);
	}

	[Fact]
	public void LoadAdnetworkAlternatesThroughAdflagAndAnotherValueLoadsNothing()
	{
		Application.platform = RuntimePlatform.Android;
		// Three calls in a row go Leadbolt, AdMob, Leadbolt, so each call switches the network the
		// next one uses.
		Assert.Equal(new[] { "AppTrackerAndroid.loadModule(inapp)", "AdmobAd.LoadInterstitialAd(False)", "AppTrackerAndroid.loadModule(inapp)" },
			Calls(() => { AdsTest.LoadAdnetwork(); AdsTest.LoadAdnetwork(); AdsTest.LoadAdnetwork(); }));
		// With Adflag at 5, a value the alternation never writes, the next call loads nothing.
		PlayerPrefs.SetInt("Adflag", 5);
		Assert.Empty(Calls(AdsTest.LoadAdnetwork));
	}

	[Fact]
	public void OffAndroidTheGuardedCallsDoNothing()
	{
		// Unlike the two tests above, this one sets no platform. The empty log and the null URL
		// show that every call here is skipped when the platform is not Android.
		Scene.Make("Ads").AddComponent<loadadd>();
		Assert.Empty(Calls(() =>
		{
			Scene.Frames(1);
			AdsTest._ShowAdMobBanner();
			AdsTest._HideAdMobBanner(true);
			AdsTest.LoadAdnetwork();
			AdsTest.RateUs();
		}));
		Assert.Null(Host.OpenedUrl);
	}
}

public class MenuTests : EngineTest
{
	[Fact]
	public void LevelManagersShowTheirBannersAndEveryButtonLoadsItsScene()
	{
		Application.platform = RuntimePlatform.Android;
		var levels = Scene.Make("Menu").AddComponent<LevelManager>();
		var levels1 = Scene.Make("Menu1").AddComponent<LevelManager1>();
		// Host runs every Awake and then every Start, each in the order the objects were made. The
		// expected lines are the two managers' combined output, so they depend on Menu being made
		// before Menu1.
		Scene.Frames(1);
		Assert.Equal(new[] { "AdmobAd.HideBannerAd()", "AdmobAd.LoadBannerAd(SmartBanner, Bottom)", "AdmobAd.ShowBannerAd()",
			"AdmobAd.LoadInterstitialAd(False)" }, Host.Log);
		foreach (var menu in new MonoBehaviour[] { levels, levels1 })
		{
			// Each pair is a public button method and the level name it must load. Names are
			// compared exactly, so "ShortGUn" and "finalBomb" must match character for character.
			foreach (var (button, scene) in new[] { ("back", "levelSelection"), ("SelectLevel", "levelSelection"),
				("back_MainMenue", "MainMenue"), ("Hint_Pistol", "HintPistol"), ("Hint_Uzi", "HintUzi"),
				("Hint_ShortGun", "HintShortGun"), ("Hint_Bazooka", "HintBazooka"), ("Hint_Bomb", "HintBomb"),
				("Back_to_Pistol", "pistol"), ("Back_to_Uzi", "Uzi"), ("Back_to_ShortGun", "ShortGUn"),
				("Back_to_bazooka", "bazooka"), ("Back_to_bomb", "finalBomb") })
			{
				// Reflection lets one loop serve both manager types. A missing method makes
				// GetMethod return null, and the Invoke then throws.
				menu.GetType().GetMethod(button).Invoke(menu, null);
				Assert.Equal(scene, Application.loadedLevelName);
			}
			// The numbered overload records the index in Host.LoadedLevelIndex and leaves
			// loadedLevelName as the last name loaded.
			menu.GetType().GetMethod("LoadLevel").Invoke(menu, new object[] { 3 });
			Assert.Equal(3, Host.LoadedLevelIndex);
		}
		levels.Rateus();
		Assert.Equal("market://details?id=com.dorvadex.weapon.simulator.free", Host.OpenedUrl);
		levels.More();
		Assert.Equal("market://search?q=pub:Dorvadex", Host.OpenedUrl);
		// LevelManager1's More opens a different developer page from LevelManager's.
		levels1.More();
		Assert.Equal("https://play.google.com/store/apps/developer?id=Zalrolia", Host.OpenedUrl);
	}

	[Fact]
	public void QuitScriptAlternatesItsAdsHidesTheMenuAndAnswersTheDialog()
	{
		var menu = Scene.Make("Menu");
		var quit = menu.AddComponent<QuitScript>();
		quit.LM = menu.AddComponent<LevelManager>();
		// LM is set before Wire, because Wire skips fields of MonoBehaviour types. Wire then gives
		// ExitDialog, Select and title objects of their own, all active.
		Scene.Wire(quit);
		Scene.Frames(1);
		Assert.Contains("AppTrackerAndroid.loadModule(inapp)", Host.Log);
		Assert.Contains("CBExternal.cacheInterstitial(Default)", Host.Log);
		Assert.False(quit.ExitDialog.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelFlagsss"));
		Host.Log.Clear();
		// Two Quit calls give two different ads, AdMob and then Chartboost. Both calls also hide
		// Select and title and show the exit dialog.
		quit.Quit();
		quit.Quit();
		Assert.Equal(new[] { "AdmobAd.LoadInterstitialAd(False)", "CBExternal.showInterstitial(Default)" }, Host.Log);
		Assert.False(quit.Select.activeSelf);
		Assert.False(quit.title.activeSelf);
		Assert.True(quit.ExitDialog.activeSelf);
		quit.Yes();
		Assert.True(Host.QuitCalled);
		quit.No();
		Assert.Equal("MainMenue", Application.loadedLevelName);

		Host.Log.Clear();
		// This second QuitScript has no LM and starts with LevelFlagsss at 1, carried over because
		// loading a level ends objects but keeps PlayerPrefs. It loads an AdMob interstitial and
		// leaves the flag at 0.
		Scene.Wire(Scene.Make("Menu").AddComponent<QuitScript>());
		Scene.Frames(1);
		Assert.Contains("AdmobAd.LoadInterstitialAd(False)", Host.Log);
		Assert.Equal(0, PlayerPrefs.GetInt("LevelFlagsss"));
	}

	[Fact]
	public void VehicleShopBrowsesWithWrapAndBuysOncePerVisit()
	{
		PlayerPrefs.SetInt("TotalScore", 1200);
		var shop = Scene.Make("Shop").AddComponent<VehicleSelection>();
		shop.Buses = new[] { Scene.Make("Bus0"), Scene.Make("Bus1"), Scene.Make("Bus2"), Scene.Make("Bus3") };
		shop.Suspension = new[] { Scene.Make("S0"), Scene.Make("S1"), Scene.Make("S2"), Scene.Make("S3") };
		Scene.Wire(shop);
		// The first frame shows bus 0 only. The text is checked only after a frame has run, as the
		// later "600 $" check after Frames(1) also shows.
		Scene.Frames(1);
		Assert.True(shop.Buses[0].activeSelf);
		Assert.False(shop.Buses[1].activeSelf);
		Assert.Equal("1200 $", shop.t.text);
		// Pre wraps from bus 0 to bus 3. Buying bus 3 with 1200 fails: NotHaveMoney shows, next
		// hides and BusActive stays 1.
		shop.Pre();
		Assert.True(shop.Buses[3].activeSelf);
		shop.SelectVehicle();
		Assert.True(shop.NotHaveMoney.activeSelf);
		Assert.False(shop.next.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("BusActive"));
		shop.OkBut();
		Assert.True(shop.next.activeSelf);
		Assert.False(shop.NotHaveMoney.activeSelf);
		// From bus 3, two Next calls wrap through bus 0 to bus 1. Buying it twice charges once:
		// 1200 - 600 = 600. BusActive becomes 2, the shown index plus one.
		shop.Next();
		shop.Next();
		Assert.True(shop.Buses[1].activeSelf);
		Assert.False(shop.Buses[3].activeSelf);
		shop.SelectVehicle();
		shop.SelectVehicle();
		Assert.Equal(600, PlayerPrefs.GetInt("TotalScore"));
		Assert.Equal(2, PlayerPrefs.GetInt("BusActive"));
		Assert.True(shop.HaveMoney.activeSelf);
		Scene.Frames(1);
		Assert.Equal("600 $", shop.t.text);
		// Bus 2 is bought from 600 and the score drops by 1000, to -400, with BusActive 3.
		shop.Next();
		shop.SelectVehicle();
		Assert.Equal(3, PlayerPrefs.GetInt("BusActive"));
		Assert.Equal(-400, PlayerPrefs.GetInt("TotalScore"));
		// OkBut2 loads a level by name, while BackBtn loads by index 0.
		shop.OkBut2();
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		shop.BackBtn();
		Assert.Equal(0, Host.LoadedLevelIndex);
	}

	[Fact]
	public void GunCarouselMovesTheShownGunAndItsButton()
	{
		var carousel = Scene.Make("Guns").AddComponent<GunSelection>();
		carousel.guns = new[] { Scene.Make("G0"), Scene.Make("G1"), Scene.Make("G2"), Scene.Make("G3"), Scene.Make("G4") };
		carousel.buttons = new[] { Scene.Make("B0"), Scene.Make("B1"), Scene.Make("B2"), Scene.Make("B3"), Scene.Make("B4") };
		// No frame runs here, so the carousel's Awake and Start never run. It is driven by its
		// button methods alone, starting from the objects Wire made, which are all active.
		Scene.Wire(carousel);
		for (int step = 0; step < 4; step++)
			carousel.Next();
		// Unlike the shop there is no wrap. Four Next calls reach the last of five guns and hide
		// pre; four Pre calls return to gun 0 and hide next.
		Assert.True(carousel.guns[4].activeSelf);
		Assert.False(carousel.guns[3].activeSelf);
		Assert.False(carousel.buttons[3].activeSelf);
		Assert.False(carousel.pre.activeSelf);
		for (int step = 0; step < 4; step++)
			carousel.Pre();
		Assert.True(carousel.guns[0].activeSelf);
		Assert.True(carousel.buttons[0].activeSelf);
		Assert.False(carousel.buttons[1].activeSelf);
		Assert.False(carousel.guns[1].activeSelf);
		Assert.False(carousel.next.activeSelf);
	}

	[Theory]
	[InlineData("HintPistol", "magzine", "loder", "fire")]
	[InlineData("HintUzi", "magzine", "loder", "fire")]
	[InlineData("HintShortGun", "pointOfAim", "bullet1", "bullet2", "bullet3", "bullet4", "loder", "trigger")]
	[InlineData("HintBazooka", "loadRocket", "trigger")]
	[InlineData("HintBomb", "unlockPin", "explosion")]
	public void TutorialHandPlaysTheScenesStepsInOrderAndLoops(string level, params string[] steps)
	{
		// The level is loaded before the hand is made, because LoadLevel ends every object that
		// exists. The expected steps differ for each level name, so the hand's sequence follows
		// Application.loadedLevelName.
		Application.LoadLevel(level);
		var hand = Scene.Wire(Scene.Make("Hand").AddComponent<handmovement>());
		foreach (var step in steps)
		{
			hand.ForHand();
			Assert.Equal(step, Host.LastPlayed(hand.hand));
		}
		// One call past the last step returns to the first one. For HintBomb that is unlockPin,
		// explosion, then unlockPin again.
		hand.ForHand();
		Assert.Equal(steps[0], Host.LastPlayed(hand.hand));
	}

	[Fact]
	public void ZoomMovesTheCameraAndSwapsTheButtons()
	{
		var zoom = Scene.Wire(Scene.Make("Zoom").AddComponent<ForZoom>());
		// Wire makes pos1 and pos2 at the origin, so they are moved before the first frame.
		// ZoomOut then takes the camera to pos2 at z -5, and ZoomIn takes it to pos1 at z 5.
		zoom.pos1.transform.position = new Vector3(0, 0, 5);
		zoom.pos2.transform.position = new Vector3(0, 0, -5);
		Scene.Frames(1);
		Assert.False(zoom.Zoom_In.activeSelf);
		zoom.ZoomOut();
		Assert.Equal(-5, zoom.Mcam.transform.position.z);
		Assert.True(zoom.Zoom_In.activeSelf);
		Assert.False(zoom.Zoom_Out.activeSelf);
		zoom.ZoomIn();
		Assert.Equal(5, zoom.Mcam.transform.position.z);
		Assert.False(zoom.Zoom_In.activeSelf);
		Assert.True(zoom.Zoom_Out.activeSelf);
	}

	[Fact]
	public void EachReturnPressWritesTheNextNumberedScreenshot()
	{
		PlayerPrefs.SetInt("Screen", 4);
		Scene.Make("Cap").AddComponent<ScreenCap>();
		Scene.Frames(2);
		// Host clears keys at the end of each frame, so each press is read in only the next frame.
		// Starting at 4, the two presses write transport4.png and transport5.png and leave the
		// counter at 6.
		Host.PressKey(KeyCode.Return);
		Scene.Frames(2);
		Host.PressKey(KeyCode.Return);
		Scene.Frames(1);
		Assert.Equal(6, PlayerPrefs.GetInt("Screen"));
		foreach (var file in new[] { "transport4.png", "transport5.png" })
		{
			Assert.True(File.Exists(file));
			// The images go to the working directory, so they are deleted here.
			File.Delete(file);
		}
	}

	[Fact]
	public void CountDownNowSetsTheSharedFlag()
	{
		// CounterDownDone is static and shared between tests, so it is reset first. CountDownNow
		// is then called directly, with no frame.
		CountDownManager.CounterDownDone = false;
		Scene.Make("Count").AddComponent<CountDownScript>().CountDownNow();
		Assert.True(CountDownManager.CounterDownDone);
	}

	[Fact]
	public void UtilsScalesTheLayoutToTheScreenAndReadsEscapeAsBack()
	{
		Screen.width = 1920;
		Screen.height = 1080;
		// The expected values are screen centres: 400 is half of the 800 default width and 960
		// half of 1920, and likewise 240 of 480 against 540 of 1080. The third argument compares
		// to 3 decimal places.
		Assert.Equal(960, Utils.getX(400), 3);
		Assert.Equal(540, Utils.getY(240), 3);
		Assert.False(new Utils().isBackKeyPressed());
		// PressKey holds Escape until the end of the next frame. No frame runs here, so
		// isBackKeyPressed still sees the key.
		Host.PressKey(KeyCode.Escape);
		Assert.True(new Utils().isBackKeyPressed());
	}

	[Fact]
	public void HitControllerLogsBreakOnlyForAClickOnImage()
	{
		Scene.Make("Hits").AddComponent<HitController>();
		// Colliders sit at screen-pixel positions with 50 x 50 sizes. Image spans 75 to 125 on
		// both axes, so (110, 90) falls inside it, while (300, 100) is Other's centre.
		Scene.Make("Image", 100, 100).AddComponent<BoxCollider2D>().size = new Vector2(50, 50);
		Scene.Make("Other", 300, 100).AddComponent<BoxCollider2D>().size = new Vector2(50, 50);
		Scene.Frames(1);
		Scene.Press(new Vector3(300, 100, 0), true);
		Scene.Press(new Vector3(300, 100, 0), false);
		Assert.DoesNotContain("Break", Host.Log);
		Scene.Press(new Vector3(110, 90, 0), true);
		// Break is already logged on the press frame, before any release.
		Assert.Contains("Break", Host.Log);
	}
}
