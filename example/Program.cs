// Plays the engine's part for level 1: loads the scene, builds the objects that the level's
// scripts look up (LevelScene.cs), then plays the frames, contacts and taps that a player and the
// physics would cause. Every value printed is read from the game's own labels, fields and saved prefs.
using System;
using UnityEngine;

PlayerPrefs.SetInt ("GoldEggs", 10);
var level = new LevelScene ("Levela01");

void Show (string step)
{
	Console.WriteLine ($"{step}\n  banner: {level.banner.text.Trim ().Replace ('\n', ' ')}");
	Console.WriteLine ($"  gold {level.gold.text}, eggers {level.eggers.text}, eggs: power {level.power.text}, blast {level.blast.text}, force {level.force.text}, heat {level.lava.text}, shrink {level.shrink.text}");
	Console.WriteLine ($"  pod: {bellMove._bellStatus}, fuel bar {level.fuel.barDisplay:0.000}, eggs label \"{level.buyUse.text}\", zoom button \"{level.zoom.text}\"");
}

Engine.Frame ();
Show ("1. Level start");

level.Rest (level.liftingPad, 5);
level.game.PowerEggClicked ();
Engine.Frame ();
Show ("2. Resting on the lifting pad, then a tap on the power egg");

Input.SetAxis ("Vertical", -1);
Engine.Collide ("OnCollisionExit2D", level.pod, level.liftingPad);
Engine.Frames (30);
Input.SetAxis ("Vertical", 0);
Show ("3. Upward thrust");

Engine.Trigger ("OnTriggerEnter2D", level.pod, level.egger);
Engine.Frame ();
Show ("4. The pod touches an egger");

level.Rest (level.landingPad, 26);
Show ("5. A slow, upright stay on the landing pad");
Console.WriteLine ($"  stars shown: {bellMove._menuImageStars1.activeSelf}/{bellMove._menuImageStars2.activeSelf}/{bellMove._menuImageStars3.activeSelf}/{bellMove._menuImageStars4.activeSelf}/{bellMove._menuImageStars5.activeSelf} (1 to 5)");
Console.WriteLine ($"  saved: stars {PlayerPrefs.GetInt ("Stars in Level 1")}, eggers {PlayerPrefs.GetInt ("Eggs in Level 1")}, gold {PlayerPrefs.GetInt ("GoldEggs")}, lock number {PlayerPrefs.GetInt ("saveLockNumber")}");
level.Rest (level.landingPad, 85);
Console.WriteLine ($"  next scene asked for: {Application.loadedLevelName}");
