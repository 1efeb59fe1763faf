// Plays the engine's part for level 1: loads the scene, builds the objects that the level's
// scripts look up, then plays the frames, contacts and taps that a player and the physics would
// cause. Every value printed is read from the game's own labels, fields and saved prefs.
using System;
using UnityEngine;
using UnityEngine.UI;

PlayerPrefs.SetInt ("GoldEggs", 10);
Application.LoadLevel ("Levela01");

GameObject Make (string name, string tag, params Type[] components)
{
	var go = new GameObject (name) { tag = tag };
	foreach (var type in components)
		go.AddComponent (type);
	return go;
}
Text Label (string name, params Type[] scripts) =>
	Make (name, "Untagged", typeof(Text), typeof(AudioSource), typeof(AudioSource)).AddComponent (scripts[0]).GetComponent<Text> ();

var music = Make ("mainObject", "Untagged", typeof(AudioSource));
var game = (main)music.AddComponent (typeof(main));
var pod = Make ("divingbell", "divingbell", typeof(AudioSource), typeof(AudioSource), typeof(AudioSource), typeof(AudioSource),
	typeof(AudioSource), typeof(Animator), typeof(Renderer), typeof(Rigidbody2D), typeof(Collider2D), typeof(bellMove));
pod.transform.position = new Vector3 (0, -3);
pod.rigidbody2D.gravityScale = 0.015f;
Make ("mainCamera", "Untagged", typeof(Camera), typeof(camerajv));
var liftingPad = Make ("liftingpad", "liftingpad", typeof(Renderer), typeof(AudioSource), typeof(Collider2D), typeof(liftingpadjv));
var landingPad = Make ("landingpad", "landingpad", typeof(Renderer), typeof(AudioSource), typeof(Collider2D), typeof(landingpadjv));
Make ("halo", "Untagged", typeof(Renderer), typeof(Collider2D), typeof(halo));
foreach (var name in new[] { "menuSpeakerOn", "menuSpeakerOff", "menuCanvas", "boostButton", "zoomButton",
	"menuImageStars1", "menuImageStars2", "menuImageStars3", "menuImageStars4", "menuImageStars5",
	"divingbellstatic_0", "divingbellstatic_1", "divingbellstatic_2", "divingbellstatic_3" })
	Make (name, "Untagged");
Make ("thrustParticlesDownObj", "Untagged", typeof(ParticleSystem));
Make ("thrustParticlesSideObj", "Untagged", typeof(ParticleSystem));
Make ("divingbellExplosionParticle", "Untagged", typeof(ParticleSystem), typeof(AudioSource), typeof(divingbellExplode));
Make ("adController", "AdController", typeof(AdController));
var fuel = (barFuel)Make ("fuelBar", "Untagged").AddComponent (typeof(barFuel));
Make ("damageBar", "Untagged", typeof(barDamagejv));
var banner = Label ("menu321GoText", typeof(menu321GoText));
var gold = Label ("menuCoinAmountText", typeof(menuCoinAmountText));
var power = Label ("menuEggPowerAmountText", typeof(menuEggPowerAmountText));
var blast = Label ("menuEggBlastAmountText", typeof(menuEggBlastAmountText));
var force = Label ("menuEggForceAmountText", typeof(menuEggForceAmountText));
var lava = Label ("menuEggLavaAmountText", typeof(menuEggLavaAmountText));
var shrink = Label ("menuEggShrinkAmountText", typeof(menuEggShrinkAmountText));
foreach (var counter in new[] { typeof(menuEggBlastCounter), typeof(menuEggPowerCounter), typeof(menuEggForceCounter),
	typeof(menuEggLavaCounter), typeof(menuEggShrinkCounter) })
	Label (counter.Name, counter);
var eggers = Label ("eggam", typeof(eggam));
var buyUse = Label ("menuBuyUseEggsText", typeof(menuBuyUseEggsText));
var zoom = Label ("menuZoomText", typeof(menuZoomText));
var egger = Make ("eggPointsPrefab", "egg", typeof(Rigidbody2D), typeof(Renderer), typeof(Collider2D), typeof(AudioSource), typeof(eggfloat));
egger.rigidbody2D.gravityScale = 0;

void Show (string step)
{
	Console.WriteLine ($"{step}\n  banner: {banner.text.Trim ().Replace ('\n', ' ')}\n  gold {gold.text}, eggers {eggers.text}, eggs: power {power.text}, blast {blast.text}, force {force.text}, heat {lava.text}, shrink {shrink.text}");
	Console.WriteLine ($"  pod: {bellMove._bellStatus}, fuel bar {fuel.barDisplay:0.000}, eggs label \"{buyUse.text}\", zoom button \"{zoom.text}\"");
}

// The pad holds the pod still while it rests on it, as the physics would.
void Rest (GameObject pad, int frames)
{
	for (int i = 0; i < frames; i++) {
		pod.rigidbody2D.velocity = new Vector2 ();
		Engine.Collide ("OnCollisionStay2D", pod, pad);
		Engine.Frame ();
	}
}

Engine.Frame ();
Show ("1. Level start");

Rest (liftingPad, 5);
game.PowerEggClicked ();
Engine.Frame ();
Show ("2. Resting on the lifting pad, then a tap on the power egg");

Input.SetAxis ("Vertical", -1);
Engine.Collide ("OnCollisionExit2D", pod, liftingPad);
Engine.Frames (30);
Input.SetAxis ("Vertical", 0);
Show ("3. Upward thrust");

Engine.Trigger ("OnTriggerEnter2D", pod, egger);
Engine.Frame ();
Show ("4. The pod touches an egger");

Rest (landingPad, 26);
Show ("5. A slow, upright stay on the landing pad");
Console.WriteLine ($"  stars shown: {bellMove._menuImageStars1.activeSelf}/{bellMove._menuImageStars2.activeSelf}/{bellMove._menuImageStars3.activeSelf}/{bellMove._menuImageStars4.activeSelf}/{bellMove._menuImageStars5.activeSelf} (1 to 5)");
Console.WriteLine ($"  saved: stars {PlayerPrefs.GetInt ("Stars in Level 1")}, eggers {PlayerPrefs.GetInt ("Eggs in Level 1")}, gold {PlayerPrefs.GetInt ("GoldEggs")}, lock number {PlayerPrefs.GetInt ("saveLockNumber")}");
Rest (landingPad, 85);
Console.WriteLine ($"  next scene asked for: {Application.loadedLevelName}");
