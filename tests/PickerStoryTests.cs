/*
 * Tests of the level picker and the chicken story scenes. Button builds a picker button with the
 * seven image children and a levelStarsUI holding the level number and name, and Shown reports
 * which image is active. Chicken loads the story scene with a question id and gives it an egger
 * marker prefab. The tests set saveLockNumber and per-level prefs, run frames or call LoadLevel
 * and TalkUpdate, then check the images, the star total, the scene that loads and _chickenTalkQID.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PickerStoryTests : GameTest
{
	/// <summary>
	/// Shown reports the first active image in this order, so the lock outranks any star image.
	/// </summary>
	static readonly string[] images = { "ImageLock", "ImageStars0", "ImageStars1", "ImageStars2", "ImageStars3", "ImageStars4", "ImageStarsGold" };

	static levelStarsUI Button (int number)
	{
		var button = Make ("level" + number);
		foreach (var image in images)
			Make (image).transform.parent = button.transform;
		var picker = button.AddComponent<levelStarsUI> ();
		picker._levelNumber = number;
		// Pads the number to two digits, so 3 gives "Levela03".
		picker._levelName = "Levela" + number.ToString ("00");
		return picker;
	}

	static string Shown (levelStarsUI button) =>
		images.FirstOrDefault (image => button.transform.Find (image).gameObject.activeSelf) ?? "none";

	[Fact]
	public void LevelPickerShowsLocksAndStarsAndOpensUnlockedLevels ()
	{
		// With lock 4, levels 1 to 3 are open and level 4 is locked. A level with 5 stars shows
		// the gold image rather than a star count.
		PlayerPrefs.SetInt ("saveLockNumber", 4);
		PlayerPrefs.SetInt ("Stars in Level 1", 3);
		PlayerPrefs.SetInt ("Stars in Level 2", 5);
		Application.LoadLevel ("LevelLoader");
		var buttons = new[] { 1, 2, 3, 4 }.Select (Button).ToArray ();
		Engine.Frame ();
		Assert.Equal (new[] { "ImageStars3", "ImageStarsGold", "none", "ImageLock" }, buttons.Select (Shown));
		Assert.Equal (7, levelStarsUI._starTotal);

		// A locked button keeps the picker loaded, level 3 loads directly, and level 2 first goes
		// to the story with question 19.
		buttons[3].LoadLevel ();
		Assert.Equal ("LevelLoader", Application.loadedLevelName);
		buttons[2].LoadLevel ();
		Assert.Equal ("Levela03", Application.loadedLevelName);
		buttons[1].LoadLevel ();
		Assert.Equal ("ChickenTalk", Application.loadedLevelName);
		Assert.Equal (19, ChickenTalkActions._chickenTalkQID);

		Button (1);
		Input.PressKey (KeyCode.Escape);
		Engine.Frame ();
		Assert.Equal ("Title", Application.loadedLevelName);
	}

	[Fact]
	public void PickerLockNeverBelowTwoAndStoryScenesOpenTheirLevels ()
	{
		// With no lock saved, the picker saves 2: level 1 is open with no image and level 2 is
		// locked.
		Application.LoadLevel ("LevelLoader");
		var first = Button (1);
		var second = Button (2);
		Engine.Frame ();
		Assert.Equal (2, PlayerPrefs.GetInt ("saveLockNumber"));
		Assert.Equal ("none", Shown (first));
		Assert.Equal ("ImageLock", Shown (second));
		second.LoadLevel ();
		Assert.Equal ("LevelLoader", Application.loadedLevelName);

		// Lock 20 opens every level used here. Each pair maps a level to its story question, for
		// example level 8 to 29.
		main._lockNumber = 20;
		foreach (var (level, question) in new[] { (1, -1), (2, 19), (8, 29), (9, 99), (16, 199) }) {
			Application.LoadLevel ("LevelLoader");
			Button (level).LoadLevel ();
			Assert.Equal ("ChickenTalk", Application.loadedLevelName);
			Assert.Equal (question, ChickenTalkActions._chickenTalkQID);
		}
	}

	static ChickenTalkActions Chicken (int question)
	{
		Application.LoadLevel ("ChickenTalk");
		ChickenTalkActions._chickenTalkQID = question;
		// Two AudioSources are added, and the test stops both of them further down.
		var chicken = Make ("chicken", typeof(Animator), typeof(AudioSource), typeof(AudioSource), typeof(ChickenTalkActions)).GetComponent<ChickenTalkActions> ();
		chicken._eggPoints = Engine.Prefab ("eggerMarker").transform;
		return chicken;
	}

	[Fact]
	public void StoryTapsThroughTheLinesThenLoadsTheLevel ()
	{
		// Eggers saved for levels 1 and 3 add up to 2 + 1 = 3, which is the count in _eggsA and
		// the number of egger markers made.
		PlayerPrefs.SetInt ("Eggs in Level 1", 2);
		PlayerPrefs.SetInt ("Eggs in Level 3", 1);
		var chicken = Chicken (-1);
		var bubble = Make ("bubble", typeof(Text), typeof(TalkBubbleText));
		var prompt = Make ("prompt", typeof(Text), typeof(TextLetsMoveOn));
		Engine.Frames (2);
		Assert.Equal ("Hey! Ahoy!", Label (bubble));
		Assert.Equal ("Tap screen to continue...", Label (prompt));
		Assert.Equal (3, ChickenTalkActions._eggsA);
		Assert.Equal (3, Object.FindObjectsOfType (typeof(Transform)).Count (t => t.name == "eggerMarker(Clone)"));
		Assert.True (chicken._chickenTalk.GetBool ("talk"));

		// Each TalkUpdate moves to the next line. Once both sounds are stopped, the next frame
		// turns the talk animation off.
		chicken.TalkUpdate ();
		Engine.Frame ();
		Assert.Equal ("Ottie the Octopus has taken off with my little Egger babies!", Label (bubble));
		foreach (AudioSource sound in chicken.GetComponents (typeof(AudioSource)))
			sound.Stop ();
		Engine.Frame ();
		Assert.False (chicken._chickenTalk.GetBool ("talk"));

		// Q loads the picker, but the chicken object still takes calls. Ten more taps reach the
		// last line, and one more loads level 1.
		Input.PressKey (KeyCode.Q);
		Engine.Frame ();
		Assert.Equal ("LevelLoader", Application.loadedLevelName);
		for (int line = 2; line <= 11; line++)
			chicken.TalkUpdate ();
		Assert.Equal ("Enough beak-waggin! Let's do this!", TalkBubbleText._bubbletextStr);
		chicken.TalkUpdate ();
		Assert.Equal ("Levela01", Application.loadedLevelName);
	}

	[Fact]
	public void StorySkipsAheadOnceTheLockNumberShowsTheLevelOpen ()
	{
		// For level 1 the story skips to its last line when the lock is 3. For question 29 it does
		// not skip at lock 9 but does at lock 10.
		PlayerPrefs.SetInt ("saveLockNumber", 3);
		var chicken = Chicken (-1);
		Engine.Frame ();
		Assert.Equal ("Enough beak-waggin! Let's do this!", TalkBubbleText._bubbletextStr);
		chicken.TalkUpdate ();
		Assert.Equal ("Levela01", Application.loadedLevelName);

		PlayerPrefs.SetInt ("saveLockNumber", 9);
		PlayerPrefs.SetInt ("Eggs in Level 2", 4);
		chicken = Chicken (29);
		Engine.Frame ();
		Assert.Equal ("That's a pretty crazy moon, eh? I don't get it either.", TalkBubbleText._bubbletextStr);
		chicken.TalkUpdate ();
		chicken.TalkUpdate ();
		// Two taps on from the first line, the saved egger count for level 2 appears in the text.
		Assert.Equal ("Speaking of which, it looks like you found 4 Eggers so far...", TalkBubbleText._bubbletextStr);

		PlayerPrefs.SetInt ("saveLockNumber", 10);
		chicken = Chicken (29);
		Engine.Frame ();
		Assert.Equal ("Tough level ahead! Brace yourself!", TalkBubbleText._bubbletextStr);
		chicken.TalkUpdate ();
		Assert.Equal ("Levela08", Application.loadedLevelName);

		PlayerPrefs.SetInt ("saveLockNumber", 11);
		PlayerPrefs.SetInt ("Eggs in Level 8", 2);
		Chicken (99);
		Engine.Frame ();
		Assert.Equal ("Come on. 90 Eggers left to find! Let's move on!", TalkBubbleText._bubbletextStr);
	}
}
