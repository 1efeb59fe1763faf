/*
 * Tests of the menu scenes. Each test loads a scene by name, adds the scripts it needs with Make,
 * and drives them by input, by frames or by calling button methods directly. It then checks
 * Application.loadedLevelName, quitRequested, the audio pause and the text labels.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void TitleScreenOpensEachScreenAndQuits ()
	{
		// The title stays loaded on its first frame. A Horizontal value of -0.2 on the next frame
		// loads the load screen.
		Application.LoadLevel ("title");
		var menu = Make ("titleCanvas", typeof(title), typeof(titleMain)).GetComponent<titleMain> ();
		Engine.Frame ();
		Assert.Equal ("title", Application.loadedLevelName);
		Input.SetAxis ("Horizontal", -0.2f);
		Engine.Frame ();
		Assert.Equal ("SceneLoadScreen", Application.loadedLevelName);

		menu.MenuPanelHelpOn ();
		Assert.Equal ("HelpScreen", Application.loadedLevelName);
		// Each button method loads its scene at once, without a frame in between.
		menu.loadLevelLoaderSingleMission ();
		Assert.Equal ("LevelLoader_AdBuddizLoader", Application.loadedLevelName);
		menu.MenuCreditsOn ();
		Assert.Equal ("credits", Application.loadedLevelName);
		menu.MenuOptionsOn ();
		Assert.Equal ("options", Application.loadedLevelName);

		// The axis is cleared and a new title canvas is made, so that the next frame reacts to Q
		// and not to the axis.
		Input.SetAxis ("Horizontal", 0);
		Make ("titleCanvas", typeof(title), typeof(titleMain));
		Input.PressKey (KeyCode.Q);
		Engine.Frame ();
		Assert.True (Application.quitRequested);

		// loadTitle needs no input: its first frame loads the title.
		Make ("passThrough", typeof(loadTitle));
		Engine.Frame ();
		Assert.Equal ("title", Application.loadedLevelName);
	}

	[Fact]
	public void LoadScreenShowsStudioThenLoadingThenLoadsAdInit ()
	{
		Application.LoadLevel ("SceneLoadScreen");
		var text = Make ("loadingText", typeof(Text), typeof(QuaroRelText));
		Make ("loader", typeof(QuaroRel));
		// The studio text shows for 49 frames. On the 50th frame the text reads "Loading..." and
		// adInit loads in that same frame.
		Engine.Frames (49);
		Assert.Equal ("SolleRel", Label (text));
		Assert.Equal ("SceneLoadScreen", Application.loadedLevelName);
		Engine.Frame ();
		Assert.Equal ("Loading...", Label (text));
		Assert.Equal ("adInit", Application.loadedLevelName);
	}

	[Fact]
	public void HelpCreditsAndTallyReturn ()
	{
		Application.LoadLevel ("HelpScreen");
		var help = Make ("help", typeof(helpMain)).GetComponent<helpMain> ();
		Input.PressKey (KeyCode.Escape);
		Engine.Frame ();
		Assert.Equal ("title", Application.loadedLevelName);
		// quitGame still asks to quit even after Escape has loaded the title.
		help.quitGame ();
		Assert.True (Application.quitRequested);

		Application.LoadLevel ("credits");
		var credits = Make ("credits", typeof(creditsmain)).GetComponent<creditsmain> ();
		Input.PressKey (KeyCode.Q);
		Engine.Frame ();
		Assert.Equal ("title", Application.loadedLevelName);
		Application.LoadLevel ("credits");
		credits.BacktoTitle2 ();
		Assert.Equal ("title", Application.loadedLevelName);

		// A tally made without a scene loads the level picker when it is closed.
		new GameObject ("tally").AddComponent<mainScoreTally> ().CloseTally ();
		Assert.Equal ("LevelLoader", Application.loadedLevelName);
	}

	[Fact]
	public void OptionsSoundButtonPausesAllAudioAndRelabels ()
	{
		Application.LoadLevel ("options");
		var options = Make ("options", typeof(optionsMain)).GetComponent<optionsMain> ();
		var sound = Make ("soundLabel", typeof(Text), typeof(OptionsTextSoundOnOff));
		var music = Make ("musicLabel", typeof(Text), typeof(menuOptionsMusicToggle));
		// One frame is needed before the labels are filled in.
		Engine.Frame ();
		Assert.Equal ("Sound is On", Label (sound));
		Assert.Equal ("Music is On", Label (music));

		// StopAllAudio toggles the pause: the first call pauses all audio and the second resumes
		// it. The sound label follows on the next frame.
		options.StopAllAudio ();
		Engine.Frame ();
		Assert.True (AudioListener.pause);
		Assert.Equal ("Sound is Off", Label (sound));
		options.StopAllAudio ();
		Engine.Frame ();
		Assert.False (AudioListener.pause);
		Assert.Equal ("Sound is On", Label (sound));

		options.BacktoTitle ();
		Assert.Equal ("title", Application.loadedLevelName);
	}
}
