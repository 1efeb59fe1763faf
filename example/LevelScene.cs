// The objects of a level scene, as the engine's scene file would hold them: the pod, the pads,
// the HUD labels and the other objects that the level's scripts look up by name and tag, each with
// the components that those scripts take. The example and the tests build levels with it.
using System;
using UnityEngine;
using UnityEngine.UI;

public class LevelScene
{
	public readonly main game;
	public readonly GameObject pod, liftingPad, landingPad, egger, camera, halo;
	public readonly barFuel fuel;
	public readonly Text banner, gold, power, blast, force, lava, shrink, eggers, buyUse, zoom;
	public readonly Text blastCounter, powerCounter, forceCounter, lavaCounter, shrinkCounter;

	public LevelScene (string sceneName)
	{
		Application.LoadLevel (sceneName);
		game = (main)Make ("mainObject", "Untagged", typeof(AudioSource)).AddComponent (typeof(main));
		pod = Make ("divingbell", "divingbell", typeof(AudioSource), typeof(AudioSource), typeof(AudioSource), typeof(AudioSource),
			typeof(AudioSource), typeof(Animator), typeof(Renderer), typeof(Rigidbody2D), typeof(Collider2D), typeof(bellMove));
		pod.transform.position = new Vector3 (0, -3);
		pod.rigidbody2D.gravityScale = 0.015f;
		camera = Make ("mainCamera", "Untagged", typeof(Camera), typeof(camerajv));
		liftingPad = Make ("liftingpad", "liftingpad", typeof(Renderer), typeof(AudioSource), typeof(Collider2D), typeof(liftingpadjv));
		landingPad = Make ("landingpad", "landingpad", typeof(Renderer), typeof(AudioSource), typeof(Collider2D), typeof(landingpadjv));
		halo = Make ("halo", "Untagged", typeof(Renderer), typeof(Collider2D), typeof(halo));
		foreach (var name in new[] { "menuSpeakerOn", "menuSpeakerOff", "menuCanvas", "boostButton", "zoomButton",
			"menuImageStars1", "menuImageStars2", "menuImageStars3", "menuImageStars4", "menuImageStars5",
			"divingbellstatic_0", "divingbellstatic_1", "divingbellstatic_2", "divingbellstatic_3" })
			Make (name, "Untagged");
		Make ("thrustParticlesDownObj", "Untagged", typeof(ParticleSystem));
		Make ("thrustParticlesSideObj", "Untagged", typeof(ParticleSystem));
		Make ("divingbellExplosionParticle", "Untagged", typeof(ParticleSystem), typeof(AudioSource), typeof(divingbellExplode));
		Make ("adController", "AdController", typeof(AdController));
		fuel = (barFuel)Make ("fuelBar", "Untagged").AddComponent (typeof(barFuel));
		Make ("damageBar", "Untagged", typeof(barDamagejv));
		banner = Label (typeof(menu321GoText));
		gold = Label (typeof(menuCoinAmountText));
		power = Label (typeof(menuEggPowerAmountText));
		blast = Label (typeof(menuEggBlastAmountText));
		force = Label (typeof(menuEggForceAmountText));
		lava = Label (typeof(menuEggLavaAmountText));
		shrink = Label (typeof(menuEggShrinkAmountText));
		blastCounter = Label (typeof(menuEggBlastCounter));
		powerCounter = Label (typeof(menuEggPowerCounter));
		forceCounter = Label (typeof(menuEggForceCounter));
		lavaCounter = Label (typeof(menuEggLavaCounter));
		shrinkCounter = Label (typeof(menuEggShrinkCounter));
		eggers = Label (typeof(eggam));
		buyUse = Label (typeof(menuBuyUseEggsText));
		zoom = Label (typeof(menuZoomText));
		egger = Egg ("eggPointsPrefab");
	}

	public static GameObject Make (string name, string tag, params Type[] components)
	{
		var go = new GameObject (name) { tag = tag };
		foreach (var type in components)
			go.AddComponent (type);
		return go;
	}

	/// <summary>A floating egg to pick up: an egger, a power egg, gold or a stink egg, by its name.</summary>
	public static GameObject Egg (string name)
	{
		var egg = Make (name, "egg", typeof(Rigidbody2D), typeof(Renderer), typeof(Collider2D), typeof(AudioSource), typeof(eggfloat));
		egg.rigidbody2D.gravityScale = 0;
		return egg;
	}

	/// <summary>A HUD label: its text, two sound sources and its script.</summary>
	static Text Label (Type script) =>
		Make (script.Name, "Untagged", typeof(Text), typeof(AudioSource), typeof(AudioSource)).AddComponent (script).GetComponent<Text> ();

	/// <summary>The pod rests on a pad for some frames: the pad holds it still, as the physics would.</summary>
	public void Rest (GameObject pad, int frames)
	{
		for (int i = 0; i < frames; i++) {
			pod.rigidbody2D.velocity = new Vector2 ();
			Engine.Collide ("OnCollisionStay2D", pod, pad);
			Engine.Frame ();
		}
	}
}
