/*
 * Xunit tests that drive the weapon scripts through a scripted scene and input host. Each test
 * builds its objects, steps frames, feeds mouse or touch input, and then checks the scripts'
 * public fields, the last clip played on an animator, and which audio sources are playing. Every
 * test class derives from EngineTest, so every test begins after Host.Reset. Gun tests follow a
 * fixed order: load the level, build the GunScene, run one frame, insert the magazine, then pull
 * the slide. Several tests check a trigger count named a against values that each level sets.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Pistol = GunScene<ForTrigger, magzndrg, MouseDrag>;

// The engine stand-in's state is static: one test at a time, each on a new scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class EngineTest
{
	/// <summary>
	/// xUnit makes a new instance of the test class for every test, so this reset runs once before
	/// each test. No objects, input or log carry over from the test before.
	/// </summary>
	protected EngineTest() => Host.Reset();

	protected static bool Playing(GameObject source) => source.GetComponent<AudioSource>().isPlaying;

	/// <summary>
	/// The tag decides how the gun fires. The test further down expects a gun tagged "Pistol" to
	/// fire once per press and an "Untagged" gun to keep firing while held.
	/// </summary>
	protected static Pistol LoadedPistol(string level, string tag = "Pistol")
	{
		Application.LoadLevel(level);
		var pistol = new Pistol(tag);
		// One frame runs after the gun is built and before it is driven. Without it the magazine
		// and slide calls would act on scripts that have not yet stepped once.
		Scene.Frames(1);
		pistol.InsertMagazine();
		pistol.PullSlide();
		return pistol;
	}
}

public class PistolTests : EngineTest
{
	[Fact]
	public void PistolLoadsFiresUpToSevenAndShowsTheReloadPrompt()
	{
		var pistol = LoadedPistol("pistol");
		Assert.True(pistol.Trigger.magsin);
		Assert.True(pistol.Slide.lodr);
		// Inserting the magazine and pulling the slide leave a at 1 in this level. The six taps
		// below then bring it to 7.
		Assert.Equal(1, pistol.Trigger.a);
		for (int tap = 0; tap < 6; tap++)
		{
			Assert.False(pistol.Trigger.reload.activeSelf);
			pistol.TapTrigger();
		}
		Assert.Equal(7, pistol.Trigger.a);
		Assert.Equal("G&T", Host.LastPlayed(pistol.Trigger.trig));
		Assert.True(pistol.Trigger.reload.activeSelf);
		// A seventh tap after the count reaches 7 must leave it unchanged.
		pistol.TapTrigger();
		Assert.Equal(7, pistol.Trigger.a);
	}

	/// <summary>
	/// These pairs are the values each level sets for a on load and after one MagzinDown. For
	/// example, Uzi goes from -1 to -21, while Final-m18 stays at -12.
	/// </summary>
	[Theory]
	[InlineData("pistol", 0, 0)]
	[InlineData("Uzi", -1, -21)]
	[InlineData("Final-Sniper", -13, -8)]
	[InlineData("Final-m18", -12, -12)]
	public void EachSceneStartsAndReinsertsWithItsOwnCount(string level, int start, int reinsert)
	{
		Application.LoadLevel(level);
		var pistol = new Pistol();
		Scene.Frames(1);
		Assert.Equal(start, pistol.Trigger.a);
		pistol.Trigger.MagzinDown();
		Assert.Equal(reinsert, pistol.Trigger.a);
	}

	[Fact]
	public void TapsFireAtMostEveryPointTwoSeconds()
	{
		// Pressing, releasing and pressing again spans 0.2 s of frames, and the two presses are
		// 0.1 s apart. Starting from 1, the test expects only the first press to fire.
		var pistol = LoadedPistol("pistol");
		Host.SetMouseButton(0, true);
		Input.mousePosition = Scene.TriggerPoint;
		Host.Frame(0.1f);
		Host.SetMouseButton(0, false);
		Host.Frame(0.05f);
		Host.SetMouseButton(0, true);
		Host.Frame(0.05f);
		Assert.Equal(2, pistol.Trigger.a);
	}

	[Fact]
	public void WithoutAPullATapOnlyClicks()
	{
		// No level is loaded and the slide is never pulled. Three frames pass after the magazine
		// goes in, so only the unpulled slide holds the trigger back.
		var pistol = new Pistol();
		Scene.Frames(1);
		pistol.InsertMagazine();
		Scene.Frames(3);
		Scene.Press(Scene.TriggerPoint, true);
		Assert.Equal(0, pistol.Trigger.a);
		Assert.Null(Host.LastPlayed(pistol.Trigger.trig));
		Assert.True(Playing(pistol.Trigger.trg_click));
	}

	[Fact]
	public void EjectClearsTheSlideAndShowsThePromptUntilReinserted()
	{
		var pistol = LoadedPistol("pistol");
		// MagzinDown toggles. The first call ejects, which also clears the slide's lodr, and the
		// second call puts the magazine back. No new pull is needed for the prompt to hide.
		pistol.Trigger.MagzinDown();
		Assert.False(pistol.Trigger.magsin);
		Assert.False(pistol.Slide.lodr);
		Assert.True(pistol.Trigger.reload.activeSelf);
		pistol.Trigger.MagzinDown();
		Assert.True(pistol.Trigger.magsin);
		Assert.False(pistol.Trigger.reload.activeSelf);
	}

	[Fact]
	public void SniperNeedsAPullBeforeEachShot()
	{
		var sniper = LoadedPistol("Final-Sniper");
		sniper.TapTrigger();
		sniper.TapTrigger();
		// From the load, two taps without a new pull bring a only to 2. After the next pull, one
		// tap brings it to 4.
		Assert.Equal(2, sniper.Trigger.a);
		sniper.PullSlide();
		sniper.TapTrigger();
		Assert.Equal(4, sniper.Trigger.a);
	}

	[Fact]
	public void AGunNotTaggedPistolFiresWhileHeldAndAPistolOnce()
	{
		var uzi = LoadedPistol("Uzi", "Untagged");
		Scene.Frames(1);
		int loaded = uzi.Trigger.a;
		Scene.Press(Scene.TriggerPoint, true);
		Scene.Frames(9);
		// Nine held frames add 4 or 5 to an untagged gun's count. The pistol below, held just as
		// long, goes from 1 to only 2.
		Assert.InRange(uzi.Trigger.a - loaded, 4, 5);
		Scene.Press(Scene.TriggerPoint, false);

		var pistol = LoadedPistol("pistol");
		Scene.Press(Scene.TriggerPoint, true);
		Scene.Frames(9);
		Assert.Equal(2, pistol.Trigger.a);
	}
}

public class OtherGunTests : EngineTest
{
	[Fact]
	public void GunTriggerFiresAlongTheCameraRayAndLocksAtSeven()
	{
		var gun = new GunScene<GunTrigger, PistolMagzine, PistolMouseDrag1>();
		// The collider at y 1.6 is what a press at Scene.TriggerPoint hits. A press that hits no
		// collider fires nothing.
		Scene.Make("TrigrButton", 0, 1.6f).AddComponent<BoxCollider2D>();
		Scene.Frames(1);
		gun.InsertMagazine();
		// A 50-unit drag of the slide is expected to leave lodr false. Only after three more
		// frames does PullSlide load it.
		Scene.Drag(gun.Slide.gameObject, 50, 0);
		Assert.False(gun.Slide.lodr);
		Scene.Frames(3);
		gun.PullSlide();
		Assert.True(gun.Slide.lodr);
		Assert.Equal(1, gun.Trigger.a);
		Scene.Press(Scene.TriggerPoint, true);
		Assert.True(gun.Trigger.FireEffect.activeSelf);
		Scene.Press(Scene.TriggerPoint, false);
		Assert.False(gun.Trigger.FireEffect.activeSelf);
		Scene.Frames(1);
		// Five taps rather than six: a stood at 1 and the press above also fired, so 1 + 1 + 5 =
		// 7.
		for (int tap = 0; tap < 5; tap++)
			gun.TapTrigger();
		Assert.Equal(7, gun.Trigger.a);
		Assert.Equal("lockOn", Host.LastPlayed(gun.Trigger.GunLock));
		Assert.True(gun.Trigger.reload.activeSelf);
		// Calling LockOn again at 7 switches GunLock from "lockOn" to "lockOff".
		gun.Trigger.LockOn();
		Assert.Equal("lockOff", Host.LastPlayed(gun.Trigger.GunLock));
	}

	[Fact]
	public void FinalGunArmsWithoutCountingAndPromptsAtSeven()
	{
		Application.LoadLevel("finalGun");
		var gun = new GunScene<ForPistolTrigger, Pistolmagzndrg, PistolMouseDrag>();
		Scene.Frames(1);
		gun.InsertMagazine();
		gun.PullSlide();
		Assert.True(gun.Slide.lodr);
		// In this level the pull loads the slide but leaves a at 0. Seven taps then bring it to
		// exactly 7.
		Assert.Equal(0, gun.Trigger.a);
		int logged = Host.Log.Count;
		// Only log lines written after this tap are checked. The tap at (100, 100) hits nothing
		// and must not throw.
		Scene.Tap(new Vector3(100, 100, 0));
		Assert.DoesNotContain(Host.Log.Skip(logged), line => line.Contains("Exception"));
		for (int tap = 0; tap < 7; tap++)
			gun.TapTrigger();
		Assert.Equal(7, gun.Trigger.a);
		Assert.True(gun.Trigger.reload.activeSelf);
	}

	[Fact]
	public void RifleHeldFiresRepeatedlyAndAClickOnNothingFiresNothing()
	{
		Application.LoadLevel("AK-47");
		var rifle = new GunScene<ForPistolTrigger, Pistolmagzndrg, PistolMouseDrag>("Untagged");
		Scene.Frames(1);
		Assert.Equal(-1, rifle.Trigger.a);
		rifle.Trigger.MagzinDown();
		Assert.Equal(-21, rifle.Trigger.a);
		rifle.PullSlide();
		int logged = Host.Log.Count;
		// A held press away from the trigger must neither throw nor change the count.
		Scene.Press(new Vector3(100, 100, 0), true);
		Assert.DoesNotContain(Host.Log.Skip(logged), line => line.Contains("Exception"));
		Assert.Equal(-21, rifle.Trigger.a);
		Scene.Press(Scene.TriggerPoint, true);
		Scene.Frames(9);
		// Nine held frames from -21 give 4 or 5 shots, so a ends at -17 or -16.
		Assert.InRange(rifle.Trigger.a, -17, -16);
	}

	[Fact]
	public void ShotgunFiresOneLoadedShellForEachPull()
	{
		var shotgun = new GunScene<ForShortGun, ForMagzine, PistolMouseDrag>();
		var gun = shotgun.Trigger;
		// Slide and trigger are linked both ways here. Unlike the other guns, the shotgun does not
		// wire itself.
		shotgun.Slide.FSG = gun;
		gun.PMD = shotgun.Slide;
		Scene.Frames(1);
		gun.ForPointOfAim();
		Assert.True(gun.Aim);
		Assert.True(gun.but4.activeSelf);
		gun.ForBullet1In();
		gun.ForBullet2In();
		// Two shells loaded in the same frame count only once. After four frames a second
		// ForBullet2In counts, and a trigger without a pull leaves i at 2.
		Assert.Equal(1, gun.i);
		Scene.Frames(4);
		gun.ForBullet2In();
		gun.ForTrigger();
		Assert.Equal(2, gun.i);
		shotgun.PullSlide();
		gun.ForTrigger();
		gun.ForTrigger();
		// One pull and two trigger presses fire one shell, so i goes from 2 to 1. The next aim,
		// pull and trigger take it to 0 and set PMD.mgzine.
		Assert.Equal(1, gun.i);
		Assert.Equal("full_gun", Host.LastPlayed(gun.gun));
		Assert.True(Playing(gun.FireSound));

		gun.ForPointOfAim();
		shotgun.PullSlide();
		gun.ForTrigger();
		Assert.Equal(0, gun.i);
		Assert.True(gun.PMD.mgzine);
	}

	[Fact]
	public void BazookaLoadsFiresResetsAndBlastsASecondLater()
	{
		var bazooka = Scene.Wire(Scene.Make("Bazooka").AddComponent<ForBazooka>());
		bazooka.R1Pos.transform.position = new Vector3(1, 2, 3);
		Scene.Frames(1);
		// Before lanch, FireRocket plays nothing on fire but still moves R1 to R1Pos's z of 3. R1
		// is reset to zero so the real shot's move can be seen.
		bazooka.FireRocket();
		Assert.Null(Host.LastPlayed(bazooka.fire));
		Assert.Equal(3, bazooka.R1.transform.position.z);
		bazooka.R1.transform.position = Vector3.zero;
		bazooka.lanch();
		Assert.True(bazooka.fr);
		Assert.Equal("bazooka_bullet", Host.LastPlayed(bazooka.rocket));
		bazooka.FireRocket();
		Assert.Equal("fire", Host.LastPlayed(bazooka.fire));
		Assert.False(bazooka.fr);
		Assert.Equal(3, bazooka.R1.transform.position.z);
		Assert.True(bazooka.loderBullet.activeSelf);
		// The blast sound is expected on the tenth frame after firing, not the ninth.
		Scene.Frames(9);
		Assert.False(Playing(bazooka.BlastSound));
		Scene.Frames(1);
		Assert.True(Playing(bazooka.BlastSound));
	}

	[Fact]
	public void GrenadePinDragsOnlyOnceUnlockedAndSetsOffTheBlast()
	{
		Scene.SideCamera();
		var pin = Scene.Make("Pin", 0, 1);
		var grenade = Scene.Make("Grenade").AddComponent<ForBomb>();
		grenade.script = pin.AddComponent<BoxCollider>();
		Scene.Wire(grenade);
		var drag = pin.AddComponent<bombDrag>();
		drag.Fb = grenade;
		drag.maxposition = 2;
		Scene.Frames(1);
		// While the pin is still locked, a 150-unit upward drag leaves the bomb in place. The same
		// drag after OpenUnlockPin sets it off.
		Scene.Drag(pin, 0, 150);
		Assert.True(grenade.bomb.activeSelf);
		grenade.OpenUnlockPin();
		Assert.True(grenade.script.enabled);
		Assert.Equal("haldelOpen", Host.LastPlayed(grenade.handel));
		Scene.Drag(pin, 0, 150);
		Assert.False(grenade.bomb.activeSelf);
		Assert.True(grenade.blast4.activeSelf);
		Assert.True(Playing(grenade.blastSound));
	}

	[Fact]
	public void BombStepsRunInOrderAndBoombNeedsButton11First()
	{
		var steps = Scene.Wire(Scene.Make("Bomb").AddComponent<bomb>());
		Scene.Frames(1);
		// The bomb steps only go forward through ButtonDown, Bom_first and Bom_Sec. The boomb part
		// checks that button22 does nothing until button11 has run.
		steps.ButtonDown();
		Assert.True(steps.first.activeSelf);
		Assert.False(steps.inner.activeSelf);
		steps.Bom_first();
		Assert.True(steps.second.activeSelf);
		steps.Bom_Sec();
		Assert.False(steps.bmb.activeSelf);
		Assert.True(steps.blst.activeSelf);

		var boomb = Scene.Wire(Scene.Make("Boomb").AddComponent<boomb>());
		boomb.bm.SetActive(false);
		boomb.button22();
		Assert.False(boomb.bm.activeSelf);
		boomb.button11();
		boomb.button22();
		Assert.True(boomb.bm.activeSelf);
	}

	[Fact]
	public void TouchTriggersFireUnderTheirOwnRulesAndPromptAtSeven()
	{
		var pistol = LoadedPistol("pistol");
		Scene.Make("TrigrButton", 0, -1.5f, 3).AddComponent<BoxCollider>();
		var touch = Wire(pistol, Scene.Make("Touch").AddComponent<TouchScript>());
		var first = Wire(pistol, Scene.Make("Touches").AddComponent<TouchesStart>());
		var second = Wire(pistol, Scene.Make("Touches2").AddComponent<TouchesStart2>());
		Scene.Frames(1);
		// A held finger fires TouchesStart and TouchesStart2 once; each lift and touch again fires one more.
		var onTrigger = new Touch { phase = TouchPhase.Began, position = new Vector2(700, 90) };
		// Each round holds a touch on the trigger for three frames and then lifts it for one
		// frame, so each script's a should equal the round number.
		for (int tap = 1; tap <= 7; tap++)
		{
			Host.SetTouches(onTrigger);
			Scene.Frames(3);
			Assert.Equal(tap, first.a);
			Assert.Equal(tap, second.a);
			Host.SetTouches();
			Scene.Frames(1);
		}
		Assert.True(second.reload.activeSelf);
		Host.SetTouches(onTrigger);
		Scene.Press(Scene.TriggerPoint, true);
		Scene.Frames(6);
		// The held touch plus the press add 1 to 6 to TouchScript's a. The loop below starts from
		// that value; for example, from 4 it taps 5 through 9, a stays at 7 from tap 7 on, and
		// only tap 9 shows the prompt.
		Assert.InRange(touch.a, 1, 6);
		// One-frame taps 0.3 s apart: TouchScript counts time every frame, so each fires, and at 7
		// only the tap more than 0.49 s after the last shot shows the prompt.
		for (int tap = touch.a + 1; tap <= 9; tap++)
		{
			Host.SetTouches();
			Scene.Press(Scene.TriggerPoint, false);
			Scene.Frames(1);
			Host.SetTouches(new Touch { phase = TouchPhase.Began });
			Scene.Press(Scene.TriggerPoint, true);
			Assert.Equal(tap < 7 ? tap : 7, touch.a);
			Assert.Equal(tap == 9, touch.reload.activeSelf);
		}
	}

	/// <summary>
	/// Sets the script's mouseDrag to the pistol's slide and its magsin to true, then wires it.
	/// This lets each touch script fire without its own magazine step.
	/// </summary>
	static T Wire<T>(Pistol pistol, T script) where T : MonoBehaviour
	{
		Scene.Set(script, "mouseDrag", pistol.Slide);
		Scene.Set(script, "magsin", true);
		return Scene.Wire(script);
	}

	[Fact]
	public void TouchToMouseSendsOnMouseDownToTheTouchedObject()
	{
		var pistol = new Pistol();
		Scene.Make("Touch").AddComponent<TouchToMouse>();
		Scene.Frames(1);
		// The touch frame comes before the drag. The test relies on it to reach the magazine the
		// way a mouse press would, so the drag that is sent directly then seats the magazine at x
		// 0.
		Host.SetTouches(new Touch { phase = TouchPhase.Began, position = new Vector2(400, 40) });
		Scene.Frames(1);
		Input.mousePosition = new Vector3(400, 150, 0);
		pistol.Magazine.gameObject.SendMessage("OnMouseDrag");
		Assert.True(pistol.Trigger.magsin);
		Assert.Equal(0, pistol.Magazine.transform.position.x);
	}
}

public class EffectTests : EngineTest
{
	[Fact]
	public void AClickSpawnsEachShootersEffectAtTheMuzzlePoint()
	{
		foreach (var shooter in new MonoBehaviour[] { Scene.Make("Gun").AddComponent<PistolShoot>(), Scene.Make("Gun2").AddComponent<PistolShoot2>() })
		{
			Scene.Set(shooter, "m_Effect", Scene.Make("Effect").transform);
			Scene.Wire(shooter);
		}
		// The muzzle points are moved only after Wire has created them. Any press then spawns one
		// clone per shooter at that point's y of 2.
		foreach (var point in Host.Objects.Where(o => o.name == "m_EffectPoint"))
			point.transform.position = new Vector3(1, 2, 3);
		Scene.Frames(1);
		Scene.Press(Vector3.zero, true);
		var clones = Host.Objects.Where(o => o.name == "Effect(Clone)").ToList();
		Assert.Equal(2, clones.Count);
		Assert.All(clones, c => Assert.Equal(2, c.transform.position.y));
	}

	[Fact]
	public void SelfDestroyingEffectsAreGoneAfterTheirTime()
	{
		var effect = Scene.Make("Effect");
		effect.AddComponent<SelfDestroy>().m_time = 0.5f;
		var effect2 = Scene.Make("Effect2");
		effect2.AddComponent<SelfDestroy2>().m_time = 0.5f;
		// With m_time at 0.5, the effect is still there after five frames and gone after the
		// sixth.
		Scene.Frames(5);
		Assert.Contains(effect, Host.Objects);
		Scene.Frames(1);
		Assert.DoesNotContain(effect, Host.Objects);
		Assert.DoesNotContain(effect2, Host.Objects);
	}

	[Fact]
	public void PitchMovesWithinTheRangeAndMoveAndRotateStepEachFrame()
	{
		var sound = Scene.Make("Sound");
		sound.AddComponent<AudioSource>();
		sound.AddComponent<PinchRandomizer>().m_PinchRandom = 0.1f;
		var sound2 = Scene.Make("Sound2");
		sound2.AddComponent<AudioSource>();
		sound2.AddComponent<PinchRandomizer2>().m_PinchRandom = 0.1f;
		var mover = Scene.Make("Mover").AddComponent<move>();
		mover.y = true;
		mover.speed = 10;
		var gun = Scene.Wire(Scene.Make("Turner").AddComponent<rotate>()).gun;
		Host.Frame(0.5f);
		Scene.Frames(1);
		// A m_PinchRandom of 0.1 keeps the pitch within 0.1 of 1.
		Assert.InRange(sound.GetComponent<AudioSource>().pitch, 0.9f, 1.1f);
		Assert.InRange(sound2.GetComponent<AudioSource>().pitch, 0.9f, 1.1f);
		// Moving up at speed 10, the 0.5 s frame gives 5 and the extra frame gives the last 1, so
		// y is 6. The x position does not change.
		Assert.Equal(6, mover.transform.position.y, 3);
		Assert.Equal(0, mover.transform.position.x);
		var forward = gun.transform.rotation * new Vector3(0, 0, 1);
		// The forward x equal to sin(0.6°) means a 0.6-degree turn about the vertical axis.
		Assert.Equal(System.Math.Sin(0.6 * System.Math.PI / 180), forward.x, 4);
	}
}
