/*
 * Drives one level through the stub engine to check how the pod flies. The tests cover the wait
 * for the first lift-off, thrust from touches, fuel use and the warnings, refuelling on the
 * lifting pad, damage from hits, lava and leaving the area, the drag of plants, and the explosion,
 * zoom-out and level reload after full damage. Each test gets a level from Start, then sets axes,
 * touches or contacts as the engine would. It steps frames and reads the scripts' static fields
 * and the HUD labels.
 */
using UnityEngine;
using Xunit;

public class FlightTests : GameTest
{
	static float Tilt (LevelScene level) => level.pod.transform.localEulerAngles.z;

	[Fact]
	public void PodWaitsForLiftOffThenThrustsBurnsFuelAndTurnsUpright ()
	{
		// A sideways axis before the first lift-off burns no fuel and does not count as lift-off.
		var level = Start ();
		Input.SetAxis ("Horizontal", 1);
		Engine.Frame ();
		Assert.Equal (1, barFuel._fuel);
		Assert.False (bellMove._bellfirstLiftOff);
		Input.SetAxis ("Horizontal", 0);

		Input.SetTouches (new Vector2 (100, 300), new Vector2 (700, 300));
		Engine.Frames (10);
		Assert.True (bellMove._bellfirstLiftOff);
		// Ten frames under these two touches cost twenty depletion amounts, two a frame, and the
		// fuel bar shows the same value.
		Assert.Equal (1 - 20 * barFuel._fuelDepleteAmount, barFuel._fuel, 5);
		Assert.Equal (barFuel._fuel, level.fuel.barDisplay);
		Assert.Equal (0.1f, bellMove._audioBellMotor.volume, 3);
		Assert.False (bellMove._thrustParticlesDown.particleSystem.isStopped);
		// Free fall alone for ten frames would reach -10 × 9.81 × 0.015 × 0.02 ≈ -0.0294, so a
		// higher y velocity shows that the thrust held the pod up.
		Assert.True (level.pod.rigidbody2D.velocity.y > -10 * 9.81f * 0.015f * Time.deltaTime);

		// A lone touch at x 700 of the 800-wide screen pushes the pod left and tilts it by -0.25
		// degrees, which the transform wraps to 359.75.
		Input.SetTouches (new Vector2 (700, 300));
		Engine.Frame ();
		Assert.True (level.pod.rigidbody2D.velocity.x < 0);
		Assert.False (bellMove._thrustParticlesSide.particleSystem.isStopped);
		Assert.Equal (359.75f, Tilt (level), 2);
		// With no finger on the screen, both thrust particle systems stop within a frame.
		Input.SetTouches ();
		Engine.Frame ();
		Assert.True (bellMove._thrustParticlesDown.particleSystem.isStopped && bellMove._thrustParticlesSide.particleSystem.isStopped);

		// In one frame, a 10-degree tilt comes back by about 0.3 to 0.4 degrees and a 350-degree
		// tilt goes forward by the same amount, so the pod rights itself the short way round on
		// either side of 0.
		level.pod.transform.localEulerAngles = new Vector3 (0, 0, 10);
		Engine.Frame ();
		Assert.InRange (Tilt (level), 9.6f, 9.71f);
		level.pod.transform.localEulerAngles = new Vector3 (0, 0, 350);
		Engine.Frame ();
		Assert.InRange (Tilt (level), 350.2f, 350.31f);
	}

	[Fact]
	public void FuelWarnsOnceWhenLowStopsAtEmptyAndRefuelsUpToFull ()
	{
		var level = Start ();
		// At fuel 0.2 the low-fuel warning shows, and the egger's message then replaces it on the
		// banner.
		barFuel._fuel = 0.2f;
		Engine.Frame ();
		Assert.Equal ("You're low on fuel!", level.banner.text);
		Engine.Trigger ("OnTriggerEnter2D", level.pod, level.egger);
		Engine.Frame ();
		Assert.Equal ("Found an Egger!", level.banner.text);

		// With negative fuel the banner reads out of fuel and the bar shows 0, not -0.1.
		barFuel._fuel = -0.1f;
		Engine.Frame ();
		Assert.Equal ("Out of fuel!", level.banner.text);
		Assert.Equal (0, level.fuel.barDisplay);

		// One frame on the lifting pad leaves exactly one refuel amount, so the refill starts from
		// 0 and not from -0.1.
		level.Rest (level.liftingPad, 1);
		Assert.Equal (barFuel._fuelAddAmount, barFuel._fuel, 5);
		// 0.998 plus two refuel amounts would pass 1, but the fuel stops at exactly 1.
		barFuel._fuel = 0.998f;
		level.Rest (level.liftingPad, 2);
		Assert.Equal (1, barFuel._fuel);
	}

	[Fact]
	public void HitsLavaPlantsAndLeavingTheAreaDamageOrSlowThePod ()
	{
		var level = Start ();
		var boulder = LevelScene.Make ("boulder", "boulder");
		// A boulder hit at relative speed 2 costs 0.1 damage and turns the pod red; the hint
		// appears on the next frame.
		Engine.Collide ("OnCollisionEnter2D", level.pod, boulder, new Vector2 (0, 2));
		Assert.Equal (0.1f, barDamagejv._damage, 4);
		Assert.True (bellMove._bellFirstHit);
		Assert.Equal (Color.red, level.pod.renderer.material.color);
		Engine.Frame ();
		Assert.Equal ("Hitting the cavern will damage the pod!", level.banner.text);
		Assert.Equal (barDamagejv._damage, GameObject.Find ("damageBar").GetComponent<barDamagejv> ().barDisplay);

		// Staying against the cavern wall adds 0.007, and the plank hit at speed 1 adds about 0.06
		// more, wakes the kinematic plank and plays its sound.
		Engine.Collide ("OnCollisionStay2D", level.pod, LevelScene.Make ("wall", "cavern"));
		Assert.Equal (0.107f, barDamagejv._damage, 4);
		var plank = LevelScene.Make ("plank", "plank", typeof(Rigidbody2D), typeof(AudioSource), typeof(plankPrefabjv));
		plank.rigidbody2D.isKinematic = true;
		Engine.Collide ("OnCollisionEnter2D", level.pod, plank, new Vector2 (0, 1));
		Assert.InRange (barDamagejv._damage, 0.167f, 0.168f);
		Assert.False (plank.rigidbody2D.isKinematic);
		Assert.True (plank.audio.isPlaying);

		float damage = barDamagejv._damage;
		var lava = LevelScene.Make ("lava", "lava", typeof(Collider2D));
		// Lava costs 0.0075 for each stay, but none while _bellLava is set, and in that case the
		// halo shows.
		Engine.Trigger ("OnTriggerStay2D", level.pod, lava);
		Assert.Equal (damage + 0.0075f, barDamagejv._damage, 5);
		bellMove._bellLava = true;
		Engine.Trigger ("OnTriggerStay2D", level.pod, lava);
		Assert.Equal (damage + 0.0075f, barDamagejv._damage, 5);
		Assert.True (level.halo.activeSelf);

		// One frame at x 5 adds 0.01 damage, the 0.0175 total less the earlier 0.0075 from the
		// lava.
		level.pod.transform.position = new Vector3 (5, 0);
		Engine.Frame ();
		Assert.Equal (damage + 0.0175f, barDamagejv._damage, 5);
		level.pod.transform.position = new Vector3 (0, 0);

		Input.SetAxis ("Vertical", -1);
		Engine.Frame ();
		// Lift reads the change in y velocity over one frame with the thrust held. Plants must
		// lower it by more than 0.0005, and their exit must restore it to within five decimals.
		float Lift ()
		{
			float before = level.pod.rigidbody2D.velocity.y;
			Engine.Frame ();
			return level.pod.rigidbody2D.velocity.y - before;
		}
		float free = Lift ();
		var plants = LevelScene.Make ("plants", "Grass", typeof(Collider2D));
		Engine.Trigger ("OnTriggerStay2D", level.pod, plants);
		Assert.True (Lift () < free - 0.0005f);
		Engine.Trigger ("OnTriggerExit2D", level.pod, plants);
		Assert.Equal (free, Lift (), 5);
	}

	[Fact]
	public void FullDamageExplodesZoomsOutThenReloadsTheLevel ()
	{
		var level = Start ();
		Input.SetAxis ("Vertical", -1);
		Engine.Frame ();
		Input.SetAxis ("Vertical", 0);
		Assert.Equal (camerajv._camBellSize, camerajv._camSize);
		// Damage above 1 is clamped to 1, and the same frame starts the explosion and marks the
		// pod dead.
		barDamagejv._damage = 1.2f;
		Engine.Frame ();
		Assert.Equal (1, barDamagejv._damage);
		Assert.True (level.pod.GetComponent<Animator> ().GetBool ("explode"));
		Assert.Equal ("dead", bellMove._bellStatus);
		Assert.False (divingbellExplode._divingbellExplosionParticle.particleSystem.isStopped);
		// The camera keeps the bell size for 198 frames after the fatal one and zooms out on the
		// 199th, about 4 seconds at 0.02 s a frame.
		Engine.Frames (198);
		Assert.Equal (camerajv._camBellSize, camerajv._camSize);
		Engine.Frame ();
		Assert.Equal (camerajv._camFullScreenSize, camerajv._camSize);
		Assert.Equal ("ZOOM IN", level.zoom.text);
		// The status turns to reset on the 400th frame after the fatal one.
		Engine.Frames (199);
		Assert.Equal ("dead", bellMove._bellStatus);
		Engine.Frame ();
		Assert.Equal ("reset", bellMove._bellStatus);
		// Application.LoadLevel in the stubs only empties the scene, so the pod is gone. The
		// recorded name and the refilled fuel show that the same level was asked for.
		Engine.Frame ();
		Assert.Null (GameObject.Find ("divingbell"));
		Assert.Equal ("Levela01", Application.loadedLevelName);
		Assert.Equal (1, barFuel._fuel);
	}
}
