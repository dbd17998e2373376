using System.Linq;
using UnityEngine;
using Xunit;
using Pistol = GunScene<ForTrigger, magzndrg, MouseDrag>;

// The engine stand-in's state is static: one test at a time, each on a new scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class EngineTest
{
	protected EngineTest() => Host.Reset();

	protected static bool Playing(GameObject source) => source.GetComponent<AudioSource>().isPlaying;

	protected static Pistol LoadedPistol(string level, string tag = "Pistol")
	{
		Application.LoadLevel(level);
		var pistol = new Pistol(tag);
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
		Assert.Equal(1, pistol.Trigger.a);
		for (int tap = 0; tap < 6; tap++)
		{
			Assert.False(pistol.Trigger.reload.activeSelf);
			pistol.TapTrigger();
		}
		Assert.Equal(7, pistol.Trigger.a);
		Assert.Equal("G&T", Host.LastPlayed(pistol.Trigger.trig));
		Assert.True(pistol.Trigger.reload.activeSelf);
		pistol.TapTrigger();
		Assert.Equal(7, pistol.Trigger.a);
	}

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
		var pistol = LoadedPistol("pistol");
		Host.SetMouseButton(0, true);
		Input.mousePosition = Pistol.TriggerPoint;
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
		var pistol = new Pistol();
		Scene.Frames(1);
		pistol.InsertMagazine();
		Scene.Frames(3);
		Scene.Press(Pistol.TriggerPoint, true);
		Assert.Equal(0, pistol.Trigger.a);
		Assert.Null(Host.LastPlayed(pistol.Trigger.trig));
		Assert.True(Playing(pistol.Trigger.trg_click));
	}

	[Fact]
	public void EjectClearsTheSlideAndShowsThePromptUntilReinserted()
	{
		var pistol = LoadedPistol("pistol");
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
		Scene.Press(Pistol.TriggerPoint, true);
		Scene.Frames(9);
		Assert.InRange(uzi.Trigger.a - loaded, 4, 5);
		Scene.Press(Pistol.TriggerPoint, false);

		var pistol = LoadedPistol("pistol");
		Scene.Press(Pistol.TriggerPoint, true);
		Scene.Frames(9);
		Assert.Equal(2, pistol.Trigger.a);
	}
}
