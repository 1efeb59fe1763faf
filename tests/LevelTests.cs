/*
 * Tests of in-level play through LevelScene and Engine. They cover start-up labels, pause, zoom
 * and the menu toggles, quitting through the ad controller, buying power eggs on the pad and using
 * them in flight, and how each egg counter ends its power. Several tests set statics on main,
 * bellMove and the counters directly so they can reach a state without playing up to it. LiftOff
 * is the shared way to leave the lifting pad.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>
	/// Ends contact with the lifting pad, then holds Vertical at -1 for one frame. It releases the
	/// axis so that later frames see no input.
	/// </summary>
	static void LiftOff (LevelScene level)
	{
		Engine.Collide ("OnCollisionExit2D", level.pod, level.liftingPad);
		Input.SetAxis ("Vertical", -1);
		Engine.Frame ();
		Input.SetAxis ("Vertical", 0);
	}

	[Fact]
	public void LevelStartShowsTheLevelSoundIconsAndSavedCounts ()
	{
		PlayerPrefs.SetInt ("GoldEggs", 12);
		PlayerPrefs.SetInt ("PowerEggs", 2);
		// Audio is paused before the level starts, so the speaker-off icon is expected instead of
		// the speaker-on icon.
		AudioListener.pause = true;
		var level = Start ("Levela03");
		Assert.Equal (3, main._levelCount);
		Assert.False (main._menuSpeakerOn.activeSelf);
		Assert.True (main._menuSpeakerOff.activeSelf);
		Assert.Equal ("Level 3", level.banner.text);
		Assert.Equal (60, level.banner.fontSize);
		Assert.Equal (1, level.banner.alpha);
		Assert.Equal ("12", level.gold.text);
		Assert.Equal ("2", level.power.text);
		Assert.Equal ("1", level.shrink.text);
		// Reads as found-total, so no eggers have been found out of this level's 4.
		Assert.Equal ("0-4", level.eggers.text);
		Assert.Equal ("ZOOM IN", level.zoom.text);
		// On the pad the button offers a purchase, and after lift-off the same button offers to
		// use an egg.
		level.Rest (level.liftingPad, 1);
		Assert.Equal ("Buy Power-Eggs!", level.buyUse.text);
		LiftOff (level);
		Assert.Equal ("Use Power-Eggs!", level.buyUse.text);
		Assert.Equal ("Lift Off!", level.banner.text);
		Assert.Equal (0, level.banner.alpha);
	}

	[Fact]
	public void InLevelControlsPauseZoomAndSwitchTheMenus ()
	{
		var level = Start ();
		// P pauses the game by setting the time scale to 0 and stopping the motor and music. Z
		// while paused leaves the zoom label as it is, and the Menu key resumes everything.
		Input.PressKey (KeyCode.P);
		Engine.Frame ();
		Assert.Equal (0, Time.timeScale);
		Assert.False (bellMove._audioBellMotor.isPlaying);
		Assert.False (main._audioMusicTrack0.isPlaying);
		Input.PressKey (KeyCode.Z);
		Engine.Frame ();
		Assert.Equal ("ZOOM IN", level.zoom.text);
		Input.PressKey (KeyCode.Menu);
		Engine.Frame ();
		Assert.Equal (1, Time.timeScale);
		Assert.True (bellMove._audioBellMotor.isPlaying);
		Assert.True (main._audioMusicTrack0.isPlaying);

		// With the pod at (2, 1), zooming in sets the camera size to 3 and puts the camera at half
		// the pod's position, (1, 0.5).
		level.pod.transform.position = new Vector3 (2, 1);
		Input.PressKey (KeyCode.Z);
		Engine.Frame ();
		Assert.Equal ("ZOOM OUT", level.zoom.text);
		Assert.Equal (3, level.camera.camera.orthographicSize);
		Assert.Equal (new Vector3 (1, 0.5f), level.camera.transform.position);

		level.game.AudioOff ();
		Assert.True (AudioListener.pause && main._menuSpeakerOff.activeSelf && !main._menuSpeakerOn.activeSelf);
		level.game.AudioOn ();
		Assert.False (AudioListener.pause || main._menuSpeakerOff.activeSelf || !main._menuSpeakerOn.activeSelf);
		level.game.MenuCanvasOff ();
		level.game.ZoomButtonOff ();
		Assert.False (main._menuCanvas.activeSelf || main._zoomButton.activeSelf);
		level.game.MenuCanvasOn ();
		level.game.ZoomButtonOn ();
		Assert.True (main._menuCanvas.activeSelf && main._zoomButton.activeSelf);
		level.game.ShowCredits ();
		Assert.Equal ("credits", Application.loadedLevelName);
		// The game is paused before quitting, so that the check below shows quitting restores a
		// time scale of 1.
		level.game.PauseGameOn ();
		level.game.quitToTitle ();
		Assert.Equal ("title", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void QuittingALevelThatCountsEggersGoesThroughTheAdController ()
	{
		var level = Start ();
		var ads = GameObject.FindGameObjectsWithTag ("AdController")[0].GetComponent<AdController> ();
		// Escape in a level that counts eggers goes through the ad controller under "level lost",
		// and counts one ad in prefs.
		Input.PressKey (KeyCode.Escape);
		Engine.Frame ();
		Assert.Equal ("level lost", ads._shownLocation);
		Assert.Equal ("title", Application.loadedLevelName);
		Assert.Equal (1, PlayerPrefs.GetInt ("AdsSinceAnyPayment"));

		Start ("Levela05");
		// With an egger total of 0, Q goes straight to the title and the ad count in prefs stays
		// at 1.
		main._eggTotalLevelCount = 0;
		Input.PressKey (KeyCode.Q);
		Engine.Frame ();
		Assert.Equal ("title", Application.loadedLevelName);
		Assert.Equal (1, PlayerPrefs.GetInt ("AdsSinceAnyPayment"));
	}

	[Fact]
	public void PowerEggsAreBoughtOnThePadAndUsedInFlight ()
	{
		// The blast egg costs 5 here, so 10 gold leaves 5 both on screen and in prefs.
		PlayerPrefs.SetInt ("GoldEggs", 10);
		var level = Start ();
		level.Rest (level.liftingPad, 1);
		level.game.BlastEggClicked ();
		Engine.Frame ();
		Assert.Equal ("Bought Sonic Blast!", level.banner.text);
		Assert.Equal ("5", level.gold.text);
		Assert.Equal ("2", level.blast.text);
		Assert.Equal (5, PlayerPrefs.GetInt ("GoldEggs"));

		LiftOff (level);
		// Used in flight, the blast egg turns on the blast and the halo, saves one blast egg, and
		// after 20 frames the effect and its counter are done.
		level.game.BlastEggClicked ();
		Assert.True (bellMove._bellBlast && level.halo.activeSelf);
		Assert.Equal ("Sonic Blast!", menu321GoText._321GotextStr);
		Assert.Equal (1, PlayerPrefs.GetInt ("BlastEggs"));
		Engine.Frames (20);
		Assert.False (bellMove._bellBlast || level.halo.activeSelf);
		Assert.Equal ("0", level.blastCounter.text);

		// Gravity is off so that the pod stays in place while its scale is checked.
		level.pod.rigidbody2D.gravityScale = 0;
		main._eggShrinkAmount = 1;
		level.game.ShrinkEggClicked ();
		Assert.Equal ("shrinking", bellMove._bellStatus);
		// The pod takes 60 frames to reach about half scale. The 50 × 31 frames that follow run
		// the shrink counter down to 0, and the pod grows back to full size.
		Engine.Frames (60);
		Assert.InRange (level.pod.transform.localScale.x, 0.48f, 0.5f);
		Assert.Equal ("fine", bellMove._bellStatus);
		Engine.Frames (50 * 31);
		Assert.Equal ("0", level.shrinkCounter.text);
		Assert.InRange (level.pod.transform.localScale.x, 1f, 1.02f);
		Assert.False (bellMove._bellShrink);
	}

	[Fact]
	public void PowerEggTapsNeedGoldOrAnEggAndAreIgnoredWhenPausedDeadOrActive ()
	{
		// A bare main component with no scene, so that only the statics set below decide what each
		// tap does.
		var game = new GameObject ("mainObject").AddComponent<main> ();
		main._coinAmount = 4;
		main._eggPowerAmount = 0;
		// While fueling, a tap buys an egg: 4 coins is not enough, a paused game ignores the tap,
		// and 5 coins buys one egg, leaving 0.
		bellMove._bellStatus = "fueling";
		game.PowerEggClicked ();
		Assert.Equal ((4, 0), (main._coinAmount, main._eggPowerAmount));
		main._coinAmount = 5;
		main._pauseGame = true;
		game.PowerEggClicked ();
		Assert.Equal (5, main._coinAmount);
		main._pauseGame = false;
		game.PowerEggClicked ();
		Assert.Equal ((0, 1), (main._coinAmount, main._eggPowerAmount));

		// A dead pod ignores the tap. A fine pod uses the egg and sets the counter to 31, and a
		// second tap while the power is on leaves the amount at 1.
		bellMove._bellStatus = "dead";
		game.PowerEggClicked ();
		Assert.False (bellMove._bellPower);
		bellMove._bellStatus = "fine";
		game.PowerEggClicked ();
		Assert.True (bellMove._bellPower);
		Assert.Equal (31, menuEggPowerCounter._eggPowerCounter);
		main._eggPowerAmount = 1;
		game.PowerEggClicked ();
		Assert.Equal (1, main._eggPowerAmount);
		// A lava tap with no eggs does nothing, and a force egg starts its counter at 21.
		main._eggLavaAmount = 0;
		game.LavaEggClicked ();
		Assert.False (bellMove._bellLava);
		main._eggForceAmount = 1;
		game.ForceEggClicked ();
		Assert.Equal (21, menuEggForceCounter._eggForceCounter);
	}

	[Fact]
	public void EachEggCounterEndsItsPowerAtZero ()
	{
		// Each counter gets its own Text object, named after its type.
		foreach (var counter in new[] { typeof(menuEggPowerCounter), typeof(menuEggForceCounter), typeof(menuEggLavaCounter), typeof(menuEggShrinkCounter) })
			Make (counter.Name, typeof(UnityEngine.UI.Text), counter);
		bellMove._bellPower = bellMove._bellForce = bellMove._bellLava = bellMove._bellShrink = true;
		menuEggPowerCounter._eggPowerCounter = menuEggForceCounter._eggForceCounter = 2;
		menuEggLavaCounter._eggLavaCounter = menuEggShrinkCounter._eggShrinkCounter = 2;
		// While landed, 49 frames take the lava counter from 2 to 1 with every power still on, and
		// 5 more frames turn off power, force and lava. The status stays landed and shrink stays
		// on.
		bellMove._bellStatus = "landed";
		Engine.Frames (49);
		Assert.Equal (1, menuEggLavaCounter._eggLavaCounter);
		Assert.True (bellMove._bellPower && bellMove._bellForce && bellMove._bellLava);
		Engine.Frames (5);
		Assert.False (bellMove._bellPower || bellMove._bellForce || bellMove._bellLava);
		Assert.Equal ("landed", bellMove._bellStatus);
		Assert.True (bellMove._bellShrink);

		// Once the pod is flying, a shrink counter of 1 runs out within 50 frames, shrink turns
		// off and the status moves to unshrinking.
		menuEggShrinkCounter._eggShrinkCounter = 1;
		bellMove._bellStatus = "fine";
		Engine.Frames (50);
		Assert.Equal ("unshrinking", bellMove._bellStatus);
		Assert.False (bellMove._bellShrink);
	}
}
