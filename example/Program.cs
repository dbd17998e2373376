// The start: plays the engine's part for a short run on the engine stand-in. The main menu, the pistol
// button, then the pistol scene's gestures until the reload prompt shows.
using System;
using UnityEngine;

Application.platform = RuntimePlatform.Android;
Console.WriteLine("== Main menu");
var menu = new GameObject("MainMenue");
menu.AddComponent<loadadd>();
var levels = menu.AddComponent<LevelManager>();
var quit = menu.AddComponent<QuitScript>();
quit.LM = levels;
Scene.Wire(quit);
Scene.Frames(3);
Console.WriteLine("exit dialog shown: " + quit.ExitDialog.activeSelf);

Console.WriteLine("== Pistol button");
levels.Back_to_Pistol();
Console.WriteLine("level loaded: " + Application.loadedLevelName);
var pistol = new GunScene<ForTrigger, magzndrg, MouseDrag>();
Scene.Frames(1);
pistol.InsertMagazine();
Console.WriteLine("magazine in: " + pistol.Trigger.magsin + ", a = " + pistol.Trigger.a);
pistol.PullSlide();
Console.WriteLine("slide pulled: " + pistol.Slide.lodr + ", a = " + pistol.Trigger.a);
for (int tap = 1; tap <= 20 && !pistol.Trigger.reload.activeSelf; tap++)
{
	pistol.TapTrigger();
	Console.WriteLine("tap " + tap + ": " + Host.LastPlayed(pistol.Trigger.trig) + ", a = " + pistol.Trigger.a);
}
Console.WriteLine(pistol.Trigger.reload.activeSelf ? "reload prompt shown" : "no reload prompt");
