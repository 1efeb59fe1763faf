using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : GameTest
{
	static GameObject Pickup (string name) =>
		LevelScene.Make (name, "egg", typeof(Rigidbody2D), typeof(Renderer), typeof(Collider2D), typeof(AudioSource), typeof(eggfloat));

	static int Count (string name) => Object.FindObjectsOfType (typeof(Transform)).Count (t => t.name == name);

	[Fact]
	public void PodTakesEggersPowerEggsStinkGoldAndTheKeyThatOpensTheChain ()
	{
		var level = new LevelScene ("Levela01");
		Engine.Frame ();
		string Take (GameObject egg)
		{
			Engine.Trigger ("OnTriggerEnter2D", level.pod, egg);
			return menu321GoText._321GotextStr;
		}
		Assert.Equal ("Found an Egger!", Take (level.egger));
		Assert.False (level.egger.collider2D.enabled);
		Assert.True (level.egger.audio.isPlaying);
		Engine.Frames (12);
		Assert.Equal ("1-4", level.eggers.text);
		Assert.Null (GameObject.Find ("eggPointsPrefab"));
		Take (Pickup ("eggPointsPrefab"));
		Take (Pickup ("eggPointsPrefab"));
		Assert.Equal ("Got all Eggers!", Take (Pickup ("eggPointsPrefab")));
		Engine.Frame ();
		Assert.Equal ("4-4", level.eggers.text);

		Assert.Equal ("Avoid the Stink-Eggs!", Take (Pickup ("eggStink")));
		Assert.Equal ("Ooo! Stink-Egg!", Take (Pickup ("eggStink")));
		Assert.Equal (0.6f, barDamagejv._damage, 4);
		Assert.True (bellMove._bellFirstHit);
		Assert.Equal ("Collect Gold-Eggs to buy more Power-Eggs!", Take (Pickup ("eggGolden")));
		Assert.Equal ("Got 10 Gold!", Take (Pickup ("eggGolden")));
		Assert.Equal (20, main._coinAmount);
		foreach (var (name, hint, again) in new[] {
			("eggShrink", "Shrink-Eggs get you through tight spots!", "Got a Shrink-Egg!"),
			("eggLava", "Heat-Eggs protect your pod from high temperatures!", "Got a Heat Shield Egg!"),
			("eggForce", "Damage-Eggs protect your pod from crashes!", "Got a Force Field Egg!"),
			("eggBlast", "Blast-Eggs move away all sorts of debris!", "Got a Sonic Blast Egg!"),
			("eggPower", "Don't lose any speed with a Power-Egg!", "Got a Power Egg!") }) {
			Assert.Equal (hint, Take (Pickup (name)));
			Assert.Equal (again, Take (Pickup (name)));
		}
		Assert.Equal (new[] { 2, 2, 2, 2, 2 }, new[] { main._eggShrinkAmount, main._eggLavaAmount, main._eggForceAmount, main._eggBlastAmount, main._eggPowerAmount });
		Engine.Frame ();
		Assert.Equal ("2", level.lava.text);

		var chainLink = LevelScene.Make ("chain", "Untagged", typeof(Renderer), typeof(AudioSource), typeof(chain));
		var key = Pickup ("eggPointsPrefab");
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
		foreach (var point in new[] { new Vector3 (-1.2f, -0.3f), new Vector3 (-2, -2.5f) }) {
			squib.transform.position = point;
			squib.rigidbody2D.velocity = new Vector2 ();
			Engine.Frames (2);
		}
		Assert.True (squib.audio.isPlaying);
		Assert.Equal (new Vector3 (-2, -2.5f), GameObject.Find ("eggPointsPrefab(Clone)").transform.position);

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
		Engine.Frames (3);
		Assert.Equal ("going at bell", enemyChase._jellyState);
		Assert.True (jelly.rigidbody2D.velocity.x > 0);
		Assert.True (jelly.audio.isPlaying);
		Engine.Frames (300);
		Assert.True (jelly.GetComponent<Animator> ().GetBool ("movelegs") || enemyChase._jellyState == "seeking bell");
		var hearts = Object.FindObjectsOfType (typeof(jellyHeart));
		Assert.NotEmpty (hearts);
		Assert.All (hearts, heart => Assert.True (((jellyHeart)heart).renderer.material.color.a < 1));
		Assert.True (Count ("heart(Clone)") < 10);
	}
}
