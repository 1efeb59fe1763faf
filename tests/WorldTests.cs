/*
 * Tests of level objects that act each frame or on contact: pickups, the squib and jellies,
 * hazards and moving parts, help triggers, and background effects. Each test builds only the
 * objects it needs with LevelScene.Make, Make and Engine.Prefab, and sets script fields directly
 * to fix timings and randomness. It then steps frames and fires triggers or collisions through
 * Engine, and checks positions, velocities, texts, sounds and object counts. The pod is always the
 * "divingbell" object that the scripts react to.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : GameTest
{
	/// <summary>
	/// Counts live Transforms by exact name. Spawned copies carry the "(Clone)" suffix, so they are
	/// counted apart from the prefab.
	/// </summary>
	static int Count (string name) => Object.FindObjectsOfType (typeof(Transform)).Count (t => t.name == name);

	[Fact]
	public void PodTakesEggersPowerEggsStinkGoldAndTheKeyThatOpensTheChain ()
	{
		var level = Start ();
		// Fires the pod's trigger on the egg and returns the shared hint text that the pickup set.
		string Take (GameObject egg)
		{
			Engine.Trigger ("OnTriggerEnter2D", level.pod, egg);
			return menu321GoText._321GotextStr;
		}
		// Picking up the first egger turns off its collider and plays its sound, and the found
		// count on screen updates within 12 frames.
		Assert.Equal ("Found an Egger!", Take (level.egger));
		Assert.False (level.egger.collider2D.enabled);
		Assert.True (level.egger.audio.isPlaying);
		Engine.Frames (12);
		Assert.Equal ("1-4", level.eggers.text);
		Assert.Null (GameObject.Find ("eggPointsPrefab"));
		// Three more eggers bring the total to 4, and the last one shows the all-found text.
		Take (LevelScene.Egg ("eggPointsPrefab"));
		Take (LevelScene.Egg ("eggPointsPrefab"));
		Assert.Equal ("Got all Eggers!", Take (LevelScene.Egg ("eggPointsPrefab")));
		Engine.Frame ();
		Assert.Equal ("4-4", level.eggers.text);

		// The first pickup of each kind shows a hint, and the second shows the pickup text. Two
		// stink eggs leave damage at 0.6 and set the first-hit flag that costs a star when
		// landing.
		Assert.Equal ("Avoid the Stink-Eggs!", Take (LevelScene.Egg ("eggStink")));
		Assert.Equal ("Ooo! Stink-Egg!", Take (LevelScene.Egg ("eggStink")));
		Assert.Equal (0.6f, barDamagejv._damage, 4);
		Assert.True (bellMove._bellFirstHit);
		Assert.Equal ("Collect Gold-Eggs to buy more Power-Eggs!", Take (LevelScene.Egg ("eggGolden")));
		Assert.Equal ("Got 10 Gold!", Take (LevelScene.Egg ("eggGolden")));
		Assert.Equal (30, main._coinAmount);
		// Each row is the egg name, its first-pickup hint and its repeat text. After the two
		// pickups in each row, every count below is 3.
		foreach (var (name, hint, again) in new[] {
			("eggShrink", "Shrink-Eggs get you through tight spots!", "Got a Shrink-Egg!"),
			("eggLava", "Heat-Eggs protect your pod from high temperatures!", "Got a Heat Shield Egg!"),
			("eggForce", "Damage-Eggs protect your pod from crashes!", "Got a Force Field Egg!"),
			("eggBlast", "Blast-Eggs move away all sorts of debris!", "Got a Sonic Blast Egg!"),
			("eggPower", "Don't lose any speed with a Power-Egg!", "Got a Power Egg!") }) {
			Assert.Equal (hint, Take (LevelScene.Egg (name)));
			Assert.Equal (again, Take (LevelScene.Egg (name)));
		}
		Assert.Equal (new[] { 3, 3, 3, 3, 3 }, new[] { main._eggShrinkAmount, main._eggLavaAmount, main._eggForceAmount, main._eggBlastAmount, main._eggPowerAmount });
		Engine.Frame ();
		Assert.Equal ("3", level.lava.text);

		// An egger with the key flag set unlocks the chain. Its sound starts within 2 frames, and
		// about 110 frames later the chain is gone and the unlock text shows.
		var chainLink = Make ("chain", typeof(Renderer), typeof(AudioSource), typeof(chain));
		var key = LevelScene.Egg ("eggPointsPrefab");
		key.GetComponent<eggfloat> ()._eggHasKeyFlag = true;
		Take (key);
		Engine.Frames (2);
		Assert.True (chainLink.audio.isPlaying);
		Engine.Frames (110);
		Assert.Equal ("Chain Unlocked!", menu321GoText._321GotextStr);
		Assert.Null (GameObject.Find ("chain"));
	}

	[Fact]
	public void SquibSwimsItsRouteAndLeavesEggersWhileJellyfishLungeAndThrob ()
	{
		// On its first frame the squib is not kinematic and sits at (1, 3). On the next frame it
		// moves down and to the left with squibstate 1.
		Application.LoadLevel ("Levela01");
		var pod = LevelScene.Make ("divingbell", "divingbell", typeof(Collider2D));
		var squib = Make ("squib", typeof(Rigidbody2D), typeof(Collider2D), typeof(Animator), typeof(AudioSource), typeof(squibjv));
		squib.rigidbody2D.gravityScale = 0;
		var prefab = Engine.Prefab ("eggPointsPrefab");
		Make ("eggPoints", typeof(eggPointsjv)).GetComponent<eggPointsjv> ()._eggPoints = prefab.transform;
		Engine.Frame ();
		Assert.False (squib.rigidbody2D.isKinematic);
		Assert.Equal (new Vector3 (1, 3), squib.transform.position);
		Engine.Frame ();
		Assert.True (squib.rigidbody2D.velocity.x < 0 && squib.rigidbody2D.velocity.y < 0);
		Assert.Equal (1, squib.GetComponent<Animator> ().GetInteger ("squibstate"));
		// Puts the squib at each route point in turn with zero velocity. At the second point it
		// plays its sound and leaves an egger at that exact spot.
		foreach (var point in new[] { new Vector3 (-1.2f, -0.3f), new Vector3 (-2, -2.5f) }) {
			squib.transform.position = point;
			squib.rigidbody2D.velocity = new Vector2 ();
			Engine.Frames (2);
		}
		Assert.True (squib.audio.isPlaying);
		Assert.Equal (new Vector3 (-2, -2.5f), GameObject.Find ("eggPointsPrefab(Clone)").transform.position);

		// In level 4 the squib stays kinematic until the pod enters the trigger. It is then freed
		// and placed at (4, 3.9), and the trigger moves to x = -10.
		main._levelCount = 0;
		Application.LoadLevel ("Levela04");
		squib = Make ("squib", typeof(Rigidbody2D), typeof(Collider2D), typeof(Animator), typeof(AudioSource), typeof(squibjv));
		squib.rigidbody2D.gravityScale = 0;
		var trigger = Make ("squibleveltrigger", typeof(Collider2D), typeof(squibleveltriggerjv));
		Engine.Frames (2);
		Assert.True (squib.rigidbody2D.isKinematic);
		Engine.Trigger ("OnTriggerEnter2D", trigger, pod);
		Engine.Frame ();
		Assert.False (squib.rigidbody2D.isKinematic);
		Assert.Equal (-10, trigger.transform.position.x);
		Assert.Equal (new Vector3 (4, 3.9f), squib.transform.position);

		// The pod is at (2, 0). The jelly with a wait of 3 heads for it after 3 frames, moving in
		// +x, while the second jelly at (-2, 0) stays still.
		pod = LevelScene.Make ("divingbell", "divingbell");
		pod.transform.position = new Vector3 (2, 0);
		var jelly = Make ("jelly", typeof(Rigidbody2D), typeof(Collider2D), typeof(Renderer), typeof(Animator), typeof(AudioSource), typeof(enemyChase));
		jelly.rigidbody2D.gravityScale = 0;
		var chase = jelly.GetComponent<enemyChase> ();
		chase._jellyWait = 3;
		chase._heartThrobTrue = true;
		chase._heart = Engine.Prefab ("heart").transform;
		chase._heart.gameObject.AddComponent (typeof(Rigidbody2D));
		chase._heart.gameObject.AddComponent (typeof(Renderer));
		chase._heart.gameObject.AddComponent (typeof(jellyHeart));
		var waiting = Make ("jelly2", typeof(Rigidbody2D), typeof(Collider2D), typeof(Renderer), typeof(Animator), typeof(AudioSource), typeof(enemyChase));
		(waiting.rigidbody2D.gravityScale, waiting.transform.position) = (0, new Vector3 (-2, 0));
		Engine.Frames (3);
		Assert.Equal ("going at bell", chase._jellyState);
		Assert.Equal (new Vector2 (), waiting.rigidbody2D.velocity);
		Assert.True (jelly.rigidbody2D.velocity.x > 0);
		Assert.True (jelly.audio.isPlaying);
		// Within 300 frames the throbbing jelly has spawned hearts. Each one is fading, and fewer
		// than 10 copies exist at once.
		Engine.Frames (300);
		Assert.True (jelly.GetComponent<Animator> ().GetBool ("movelegs") || chase._jellyState == "seeking bell");
		var hearts = Object.FindObjectsOfType (typeof(jellyHeart));
		Assert.NotEmpty (hearts);
		Assert.All (hearts, heart => Assert.True (((jellyHeart)heart).renderer.material.color.a < 1));
		Assert.True (Count ("heart(Clone)") < 10);
	}

	[Fact]
	public void HazardsAndMovingPartsActEachFrame ()
	{
		Application.LoadLevel ("Levela05");
		// The pod sits at (1, 0) with gravity off, so any velocity it has comes from the level's
		// own scripts.
		var pod = LevelScene.Make ("divingbell", "divingbell", typeof(Rigidbody2D), typeof(Collider2D));
		pod.transform.position = new Vector3 (1, 0);
		pod.rigidbody2D.gravityScale = 0;
		var boulder = Make ("boulder", typeof(Rigidbody2D), typeof(Renderer), typeof(AudioSource), typeof(boulderjv2));
		boulder.transform.position = new Vector3 (1, 2);
		boulder.rigidbody2D.gravityScale = 0;
		var sheet = Make ("lavaSheet", typeof(Renderer), typeof(lavaSheetjv));
		sheet.GetComponent<lavaSheetjv> ()._lavaSheetReset = 0;
		var ball = Engine.Prefab ("lavaBall");
		foreach (var part in new[] { typeof(Rigidbody2D), typeof(Renderer), typeof(AudioSource), typeof(lavaBallPrefabjv) })
			ball.AddComponent (part);
		ball.rigidbody2D.gravityScale = 0;
		var spawner = Make ("lavaSpawner", typeof(lavaballObjectjv)).GetComponent<lavaballObjectjv> ();
		spawner._lavaball = ball.transform;
		// A _randomBlast of 1 spawns one lava ball on the first frame. It is set to 0 after that
		// so no more balls appear.
		spawner._randomBlast = 1;
		spawner._vector3Y = -3;
		var swirl = Make ("swirl", typeof(iceswirl));
		swirl.transform.localScale = new Vector3 (10, 10, 1);
		var slide = Make ("slide", typeof(AudioSource), typeof(cavernSlidePiece)).GetComponent<cavernSlidePiece> ();
		(slide._delay, slide._XUpperLimit, slide._XLowerLimit) = (2, 0.01f, -1);
		var rock = Make ("rock", typeof(Rigidbody2D), typeof(Collider2D), typeof(cavernTriggerjv));
		rock.rigidbody2D.isKinematic = true;
		var camera = Make ("mainCamera", typeof(Camera), typeof(camerajv));

		// After one frame the pod is pushed in -x and the swirl has turned to 359 degrees.
		Engine.Frame ();
		Assert.True (pod.rigidbody2D.velocity.x < 0);
		Assert.Equal (359, swirl.transform.localEulerAngles.z);
		Assert.Equal (1, Count ("lavaBall(Clone)"));
		spawner._randomBlast = 0;
		// A boulder hit with a relative velocity of (0, 3) plays its sound at full volume. The
		// rock trigger starts the camera shake.
		Engine.Collide ("OnCollisionEnter2D", boulder, pod, new Vector2 (0, 3));
		Assert.True (boulder.audio.isPlaying);
		Assert.Equal (1, boulder.audio.volume);
		Engine.Trigger ("OnTriggerEnter2D", rock, pod);
		Assert.True (camerajv._camShake);

		// With a delay of 2, the slide reaches its upper limit of 0.01 by frame 4 and is moving
		// back below it two frames later.
		Engine.Frames (3);
		Assert.Equal (0.01f, slide.transform.position.x);
		Assert.True (slide.audio.isPlaying);
		Assert.True (sheet.renderer.material.color.a < 1);
		var lavaBall = GameObject.Find ("lavaBall(Clone)");
		Assert.True (lavaBall.audio.isPlaying);
		Assert.Equal (0.075f, lavaBall.rigidbody2D.gravityScale, 4);
		Assert.NotEqual (camerajv._camSize, camera.camera.orthographicSize);
		Engine.Frames (2);
		Assert.True (slide.transform.position.x < 0.01f);

		// By frame 40 the rock's collider is off, the shake has ended and the lava ball is gone.
		// One frame later the rock stops being kinematic.
		Engine.Frames (34);
		Assert.False (rock.collider2D.enabled || camerajv._camShake);
		Assert.True (rock.rigidbody2D.isKinematic);
		Assert.Equal (0, Count ("lavaBall(Clone)"));
		Engine.Frame ();
		Assert.False (rock.rigidbody2D.isKinematic);
		// The boulder rests at y = -6.5 and is almost opaque. Once moved below that, to y = -7, it
		// returns to its start at (1, 2).
		Assert.Equal (-6.5f, boulder.transform.position.y);
		Assert.True (boulder.renderer.material.color.a > 0.9f);
		boulder.transform.position = new Vector3 (1, -7);
		Engine.Frame ();
		Assert.Equal (new Vector3 (1, 2), boulder.transform.position);

		// With the power egg on, the push in x no longer acts on the pod.
		bellMove._bellPower = true;
		pod.rigidbody2D.velocity = new Vector2 ();
		Engine.Frame ();
		Assert.Equal (0, pod.rigidbody2D.velocity.x);
	}

	[Fact]
	public void HelpTriggersShowTheirHintOnceAndTheThumbBobs ()
	{
		Application.LoadLevel ("Levela01");
		var pod = LevelScene.Make ("divingbell", "divingbell", typeof(Collider2D));
		var thumb = Make ("thumb1", typeof(thumbdown));
		thumb.transform.position = new Vector3 (0, 1);
		Make ("thumb2");
		// Each hint object is named after its script, so that GameObject.Find on the script name
		// shows whether it has been removed.
		GameObject Hint (System.Type script) => Make (script.Name, typeof(Rigidbody2D), typeof(Collider2D), script);
		var thrust = Hint (typeof(helpTriggerThrust1));
		var buy = Hint (typeof(helptriggerEggBuy));
		Engine.Frame ();
		Assert.False (thumb.activeSelf);
		// Each of these hints shows its text on the first contact and is gone by the next frame.
		foreach (var (script, text) in new[] {
			(typeof(helpTriggerStink), "Stay away from the\ngreen Stink Eggs!"), (typeof(helptriggerChain), "Some Eggers unlock chains!"),
			(typeof(helptriggerGrass), "Plants will slow you down!"), (typeof(helptriggerLandingPad), "Collect all Eggers\nfor extra gold!") }) {
			var hint = Hint (script);
			Engine.Frame ();
			Engine.Trigger ("OnTriggerEnter2D", hint, pod);
			Assert.Equal (text, menu321GoText._321GotextStr);
			Engine.Frame ();
			Assert.Null (GameObject.Find (script.Name));
		}

		// The buy and thrust hints move up to y = 16 instead of being removed. The thrust hint
		// also shows both thumbs.
		Engine.Trigger ("OnTriggerEnter2D", buy, pod);
		Assert.Equal ("Buy Power-Eggs with gold while on the green platform!", menu321GoText._321GotextStr);
		Assert.Equal (16, buy.transform.position.y);
		Engine.Trigger ("OnTriggerEnter2D", thrust, pod);
		Assert.Equal ("Menu button pauses the game and back button exits the level.", menu321GoText._321GotextStr);
		Assert.Equal (16, thrust.transform.position.y);
		Assert.True (thumb.activeSelf && helpTriggerThrust1._thumb2.activeSelf);
		// The thumb bobs from y = 1 down to 0.8 at frame 20, and is back at 1 by frame 50.
		Engine.Frames (20);
		Assert.Equal (0.8f, thumb.transform.position.y, 4);
		Engine.Frames (30);
		Assert.Equal (1, thumb.transform.position.y);

		// The first lift-off hides both thumbs and removes both remaining hints.
		bellMove._bellfirstLiftOff = true;
		Engine.Frame ();
		Assert.False (thumb.activeSelf || helpTriggerThrust1._thumb2.activeSelf);
		Assert.Null (GameObject.Find ("helpTriggerThrust1"));
		Assert.Null (GameObject.Find ("helptriggerEggBuy"));
	}

	[Fact]
	public void BackgroundBubblesAndLightsFollowRiseAndFlicker ()
	{
		// The scene is built without its first frame, so that the objects added below start on the
		// same frame.
		var level = new LevelScene ("Levela01");
		level.pod.rigidbody2D.gravityScale = 0;
		level.pod.transform.position = new Vector3 (2, -2);
		var background = Make ("background", typeof(backgroundjv));
		var mask = Make ("lightMask", typeof(cavernLightMask));
		var lights = Make ("lights", typeof(Renderer), typeof(cavernlightsjv));
		lights.transform.position = new Vector3 (3, 3);
		var particles = Make ("particles", typeof(ParticleSystem), typeof(Renderer), typeof(ParticleLayer));
		var bubble = Engine.Prefab ("bubble");
		bubble.AddComponent (typeof(Rigidbody2D)).GetComponent<Rigidbody2D> ().gravityScale = -0.5f;
		bubble.AddComponent (typeof(bubble));
		var spawner = Make ("bubbles", typeof(bubbleObjectScript)).GetComponent<bubbleObjectScript> ();
		(spawner._bubble, spawner._randomBubble, spawner._bubbleMax, spawner._bubbleDelay) = (bubble.transform, 1, 2, 1);
		Engine.Frame ();
		level.game.ZoomScreen ();
		// After zooming, the background sits at a quarter of the pod's position, (0.5, -0.5), the
		// mask sits on the pod, and the lights move from (3, 3) to the origin.
		Engine.Frames (3);
		Assert.Equal (new Vector3 (0.5f, -0.5f), background.transform.position);
		Assert.Equal (new Vector3 (2, -2), mask.transform.position);
		Assert.Equal ("cavern", particles.renderer.sortingLayerName);
		Assert.Equal (new Vector3 (), lights.transform.position);
		float low = 1, high = 0;
		// Over 300 frames the lights' alpha must dip to 0.5 or below and rise to 0.5 or above,
		// staying between -0.011 and 0.96.
		for (int i = 0; i < 300; i++) {
			Engine.Frame ();
			low = System.Math.Min (low, lights.renderer.material.color.a);
			high = System.Math.Max (high, lights.renderer.material.color.a);
		}
		Assert.InRange (low, -0.011f, 0.5f);
		Assert.InRange (high, 0.5f, 0.96f);

		// The spawner caps the bubbles at 2. A bubble moved up to y = 7.5 is removed, and the
		// shared bubble count drops back to 1.
		var rising = GameObject.Find ("bubble(Clone)");
		Assert.Equal (2, Count ("bubble(Clone)"));
		Assert.True (rising.rigidbody2D.velocity.y > 0);
		rising.transform.position = new Vector3 (0, 7.5f);
		Engine.Frame ();
		Assert.Equal (1, Count ("bubble(Clone)"));
		Assert.Equal (1, bubbleObjectScript._bubbleAmount);

		Application.LoadLevel ("Levela02");
		var drifting = Make ("jvBubble", typeof(Rigidbody2D), typeof(jvBubble));
		drifting.rigidbody2D.isKinematic = true;
		drifting.transform.position = new Vector3 (0, 6);
		// The cap keeps the loop from running forever. The loop stops once y is no longer above 0,
		// and by then the bubble must be at y = -5.5, with x within ±2 and a small angular drag.
		for (int i = 0; i < 100000 && drifting.transform.position.y > 0; i++)
			Engine.Frame ();
		Assert.Equal (-5.5f, drifting.transform.position.y);
		Assert.InRange (drifting.transform.position.x, -2, 2);
		Assert.InRange (drifting.rigidbody2D.angularDrag, 0, 0.2f);
	}
}
