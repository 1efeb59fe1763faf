/*
 * Tests of landing on the pad at the end of a level. Level builds a level scene, sets how many
 * eggers the eggam expects, and runs the first frame. Each test then rests the pod on the landing
 * pad for a set number of frames and checks the stars, gold, saved prefs and the next scene. The
 * star table shows how the eggers found and a first hit set the score, and the last test checks
 * that only the newest open level raises the saved lock.
 */
using UnityEngine;
using Xunit;

public class LandingTests : GameTest
{
	/// <summary>A level whose eggam counts the given eggers, started with one frame.</summary>
	static LevelScene Level (string scene, int eggersInLevel)
	{
		// The level count is a static that carries over between calls within one test, so it is
		// zeroed before each new scene.
		main._levelCount = 0;
		var level = new LevelScene (scene);
		// Set after the scene is built but before its first frame, so that frame already sees the
		// egger total.
		GameObject.Find ("eggam").GetComponent<eggam> ()._eggsRemaining = eggersInLevel;
		Engine.Frame ();
		return level;
	}

	[Fact]
	public void LandingWithAllEggersAndNoHitGivesFiveStarsGoldAndTheNextLevel ()
	{
		// With a starting balance of 10, the 20-gold reward gives the 30 checked below.
		PlayerPrefs.SetInt ("GoldEggs", 10);
		var level = Level ("Levela01", 4);
		var jelly = Make ("jelly", typeof(Rigidbody2D), typeof(Collider2D), typeof(Renderer), typeof(Animator), typeof(AudioSource), typeof(enemyChase));
		// The first egger and three clones make the four eggers the eggam was told to expect.
		Engine.Trigger ("OnTriggerEnter2D", level.pod, level.egger);
		for (int i = 0; i < 3; i++)
			Engine.Trigger ("OnTriggerEnter2D", level.pod, (GameObject)Object.Instantiate (level.egger, new Vector3 (), Quaternion.identity));
		level.Rest (level.landingPad, 1);
		Assert.Equal ("landed", bellMove._bellStatus);
		Assert.Equal ("Landed!", level.banner.text);
		Engine.Frame ();
		Assert.Equal ("fading", jelly.GetComponent<enemyChase> ()._jellyState);
		Assert.True (jelly.renderer.material.color.a < 1);

		// This adds 24 frames to the one before, for 25 on the pad in all. That is when the tally
		// has run, so the other tests rest 25 frames too.
		level.Rest (level.landingPad, 24);
		Assert.True (bellMove._menuImageStars5.activeSelf);
		Assert.Equal ("\nPerfect!\n~20 Gold~", level.banner.text);
		Assert.Equal ("30", level.gold.text);
		Assert.Equal ((5, 4, 30, 3), (PlayerPrefs.GetInt ("Stars in Level 1"), PlayerPrefs.GetInt ("Eggs in Level 1"),
			PlayerPrefs.GetInt ("GoldEggs"), PlayerPrefs.GetInt ("saveLockNumber")));
		// After 109 frames on the pad the level is still loaded, and at frame 110 the next scene
		// loads.
		level.Rest (level.landingPad, 84);
		Assert.Equal ("Levela01", Application.loadedLevelName);
		level.Rest (level.landingPad, 1);
		Assert.Equal ("LevelLoader_UnityAdLoader", Application.loadedLevelName);
	}

	[Fact]
	public void StarsAndGoldFollowTheEggersGotInFourAndTwentyEggerLevels ()
	{
		// Each row is (total, got, hit, stars, gold). For example, in a 20-egger level 19 found
		// gives 3 stars and 5 gold, all 20 with a hit gives 4 and 10, and all 20 with no hit gives
		// 5 and 20.
		foreach (var (total, got, hit, stars, gold) in new[] {
			(4, 0, false, 0, 0), (4, 3, false, 3, 5), (4, 4, true, 4, 10), (4, 4, false, 5, 20),
			(20, 10, false, 1, 0), (20, 15, false, 2, 0), (20, 19, false, 3, 5), (20, 20, true, 4, 10), (20, 20, false, 5, 20) }) {
			var level = Level ("Levela02", total);
			main._eggGotinLevelCount = got;
			bellMove._bellFirstHit = hit;
			// Coins are a static that keeps growing across rows, so gold is measured as the change
			// during this landing.
			int before = main._coinAmount;
			level.Rest (level.landingPad, 25);
			Assert.Equal ((total, got, stars, gold), (total, got, PlayerPrefs.GetInt ("Stars in Level 2"), main._coinAmount - before));
		}
	}

	[Fact]
	public void OnlyTheNewestLevelRaisesTheLockAndTheLastLevelEndsTheStory ()
	{
		// With lock 5, landing on level 2 changes nothing, while landing on level 4, one below the
		// lock, saves 6.
		main._lockNumber = 5;
		Level ("Levela02", 4).Rest (GameObject.Find ("landingpad"), 25);
		Assert.Equal (5, main._lockNumber);
		Assert.Equal (0, PlayerPrefs.GetInt ("saveLockNumber"));
		Level ("Levela04", 4).Rest (GameObject.Find ("landingpad"), 25);
		Assert.Equal (6, PlayerPrefs.GetInt ("saveLockNumber"));

		main._lockNumber = 17;
		// With lock 17, finishing level 16 leads after 110 frames to the story scene with question
		// 299, not to the ad loader.
		Level ("Levela16", 20).Rest (GameObject.Find ("landingpad"), 110);
		Assert.Equal ("ChickenTalk", Application.loadedLevelName);
		Assert.Equal (299, ChickenTalkActions._chickenTalkQID);
	}
}
