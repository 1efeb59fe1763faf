/*
 * Runs a scripted hen dialogue scene. Start adds up the saved egg counts, shows the first line
 * through TalkUpdate and spawns one _eggPoints instance per saved egg. Update keeps the animator's
 * talk flag matched to audio playback and lets Escape or Q return to the LevelLoader scene. Each
 * TalkUpdate call advances a static line ID, writes that line into TalkBubbleText's shared string,
 * raises its update flag, and loads a level once the ID passes a block's last line. Each block (0,
 * 20, 30, 100, 200, 300) is one conversation.
 */
using UnityEngine;

[System.Serializable]
public class ChickenTalkActions : MonoBehaviour
{
	public Animator _chickenTalk;
	[System.NonSerialized]
	public static int _chickenTalkQID;
	/// <summary>
	/// Start takes the first AudioSource on this object as this source and the second as _audio2;
	/// with fewer than two sources the index throws.
	/// </summary>
	private AudioSource _audio1;
	private AudioSource _audio2;
	[System.NonSerialized]
	public static bool _eggMakeOneFlagOn = false;
	[System.NonSerialized]
	public static float _ChickenTalkeggX = 0;
	[System.NonSerialized]
	public static float _ChickenTalkeggY = 0;
	[System.NonSerialized]
	public static int _eggsA = 0;
	public Transform _eggPoints;
	
	public virtual void Start ()
	{
		_chickenTalk = ((Animator)GetComponent (typeof(Animator)));
		var acom = GetComponents (typeof(AudioSource));
		_audio1 = (AudioSource)acom [0];
		_audio2 = (AudioSource)acom [1];
		_audio2.Play ();
		_eggsA = 0;
		var i = 0;
		// Reads keys "Eggs in Level 0" through "Eggs in Level N", where N is
		// main._levelTotalAmount, so N plus one keys; keys never saved add 0.
		for (; i < (main._levelTotalAmount + 1); i++) {
			_eggsA += PlayerPrefs.GetInt ("Eggs in Level " + i);
		}
		// TalkUpdate pre-increments the ID, so callers set it one below the first line of a scene
		// (-1 becomes 0, 19 becomes 20). It runs after the sum, as a skip to line 103 shows it.
		TalkUpdate ();
		i = 0;
		// One marker per saved egg at a random point with x in -2..2 and y in -4.5..-3.6, so 7
		// eggs give 7 instances.
		for (; i < _eggsA; i++) {
			_ChickenTalkeggX = Random.Range (-2.0F, 2.0F);
			_ChickenTalkeggY = Random.Range (-4.5F, -3.6F);
			Instantiate (_eggPoints, new Vector3 (_ChickenTalkeggX, _ChickenTalkeggY, 0), Quaternion.identity);
		}
	}
	
	public virtual void Update ()
	{
		var here = true;
		bool q = Input.GetKeyDown (KeyCode.Q);
		// Comparing q with true is the same as testing q, so either key leaves the scene.
		if (Input.GetKeyDown (KeyCode.Escape) || q == here) {
			Application.LoadLevel ("LevelLoader");
		}
		// The talk flag stays true while either source plays, so the animation follows whichever
		// sound is active.
		if (_audio1.isPlaying || _audio2.isPlaying) {
			_chickenTalk.SetBool ("talk", true);
		} else {
			_chickenTalk.SetBool ("talk", false);
		}
	}
	
	public virtual void TalkUpdate ()
	{
		_chickenTalkQID++;
		// Reread from the save on every call; a value above a block's threshold lets a returning
		// player skip that block's intro lines.
		main._lockNumber = PlayerPrefs.GetInt ("saveLockNumber");
		TalkBubbleText._talkUpdate = true;
		// Every line starts _audio1; opening lines then stop it and play _audio2 instead.
		_audio1.Play ();
		if (_chickenTalkQID == 0) {
			if (main._lockNumber > 2) {
				_chickenTalkQID = 11;
			}
			TalkBubbleText._bubbletextStr = "Hey! Ahoy!";
			_audio2.Play ();
			_audio1.Stop ();
		}
		if (_chickenTalkQID == 1) {
			TalkBubbleText._bubbletextStr = "Ottie the Octopus has taken off with my little Egger babies!";
		}
		if (_chickenTalkQID == 2) {
			TalkBubbleText._bubbletextStr = "BAAAK! She's hiding them in caves under the sea. That just boils my tenders!";
			_audio2.Play ();
		}
		if (_chickenTalkQID == 3) {
			TalkBubbleText._bubbletextStr = "We have to rescue them in my Chicken Pod over there! I need you to help me steer it.";
		}
		if (_chickenTalkQID == 4) {
			TalkBubbleText._bubbletextStr = "It's really quite easy to move around... There are only three controls.";
		}
		if (_chickenTalkQID == 5) {
			TalkBubbleText._bubbletextStr = "To lift off or steer up, tap the left and right edges of your screen at the same time.";
		}
		if (_chickenTalkQID == 6) {
			TalkBubbleText._bubbletextStr = "To steer right, tap the left edge of your screen.";
		}
		if (_chickenTalkQID == 7) {
			TalkBubbleText._bubbletextStr = "To steer left, tap the right edge of your screen.";
		}
		if (_chickenTalkQID == 8) {
			TalkBubbleText._bubbletextStr = "Whatever you do, don't bang up my pod on the rocks and coral!";
		}
		if (_chickenTalkQID == 9) {
			TalkBubbleText._bubbletextStr = "And, yeah, there are a few other things to avoid...";
		}
		if (_chickenTalkQID == 10) {
			TalkBubbleText._bubbletextStr = "Oh! Your device's menu button will pause the game and the back button will exit the level.";
		}
		if (_chickenTalkQID == 11) {
			TalkBubbleText._bubbletextStr = "Enough beak-waggin! Let's do this!";
		}
		if (_chickenTalkQID == 12) {
			// The ID one past a block's last line loads that block's level and ends the dialogue.
			Application.LoadLevel ("Levela01");
		}
		if (_chickenTalkQID == 20) {
			if (main._lockNumber > 3) {
				_chickenTalkQID = 26;
			}
			TalkBubbleText._bubbletextStr = "While you're on the green pad you can spend any gold you find on Power-Eggs.";
		}
		if (_chickenTalkQID == 21) {
			TalkBubbleText._bubbletextStr = "Just tap the Power-Egg you want to buy and 'presto!', it's yours.";
		}
		if (_chickenTalkQID == 22) {
			TalkBubbleText._bubbletextStr = "You can use the Power-Egg by tapping on it again in the menu after lift off.";
		}
		if (_chickenTalkQID == 23) {
			TalkBubbleText._bubbletextStr = "Sure, it takes a bit of dexterity, but that's why I picked you for the job!";
		}
		if (_chickenTalkQID == 24) {
			TalkBubbleText._bubbletextStr = "Oh! If you get all the Eggers in a level AND don't crash my pod, you get 20 extra gold!";
		}
		if (_chickenTalkQID == 25) {
			TalkBubbleText._bubbletextStr = "I'm just sayin'...";
		}
		if (_chickenTalkQID == 26) {
			TalkBubbleText._bubbletextStr = "Let's get on with it!";
		}
		if (_chickenTalkQID == 27) {
			Application.LoadLevel ("Levela02");
		}
		if (_chickenTalkQID == 30) {
			if (main._lockNumber > 9) {
				_chickenTalkQID = 33;
			}
			TalkBubbleText._bubbletextStr = "That's a pretty crazy moon, eh? I don't get it either.";
		}
		if (_chickenTalkQID == 31) {
			TalkBubbleText._bubbletextStr = "Not sure what it's smiling at, with all my Eggers missing.";
		}
		if (_chickenTalkQID == 32) {
			TalkBubbleText._bubbletextStr = "Speaking of which, it looks like you found " + _eggsA + " Eggers so far...";
		}
		if (_chickenTalkQID == 33) {
			TalkBubbleText._bubbletextStr = "Tough level ahead! Brace yourself!";
		}
		if (_chickenTalkQID == 34) {
			Application.LoadLevel ("Levela08");
		}
		if (_chickenTalkQID == 100) {
			if (main._lockNumber > 10) {
				_chickenTalkQID = 103;
			}
			TalkBubbleText._bubbletextStr = "What was THAT craziness?!";
			_audio2.Play ();
			_audio1.Stop ();
		}
		if (_chickenTalkQID == 101) {
			TalkBubbleText._bubbletextStr = "Ok, that was a tough one, but I believe you're in for the long haul...";
		}
		if (_chickenTalkQID == 102) {
			TalkBubbleText._bubbletextStr = "Nobody's gonna chicken-fry this bird's gizzard!";
		}
		if (_chickenTalkQID == 103) {
			// Remaining count: with main._eggGameTotal at 96 and 40 eggs found, the line says 56
			// Eggers left.
			TalkBubbleText._bubbletextStr = "Come on. " + (main._eggGameTotal - _eggsA) + " Eggers left to find! Let's move on!";
		}
		if (_chickenTalkQID == 104) {
			Application.LoadLevel ("Levela09");
		}
		if (_chickenTalkQID == 200) {
			if (main._lockNumber > 17) {
				_chickenTalkQID = 203;
			}
			TalkBubbleText._bubbletextStr = "Crazy times, eh?!";
			_audio2.Play ();
			_audio1.Stop ();
		}
		if (_chickenTalkQID == 201) {
			TalkBubbleText._bubbletextStr = "Ok, I think I spotted Ottie around the corner...";
		}
		if (_chickenTalkQID == 202) {
			TalkBubbleText._bubbletextStr = "She getting desperate! I'm expecting a counter offensive...";
		}
		if (_chickenTalkQID == 203) {
			TalkBubbleText._bubbletextStr = "Let's hatch a quick plan and get that stinker!";
		}
		if (_chickenTalkQID == 204) {
			Application.LoadLevel ("Levela16");
		}
		if (_chickenTalkQID == 300) {
			// This jump lands on 301, which the same call then shows, so a returning player skips
			// only the greeting.
			if (main._lockNumber > 17) {
				_chickenTalkQID = 301;
			}
			TalkBubbleText._bubbletextStr = "HEY! Well there you go!";
			_audio2.Play ();
			_audio1.Stop ();
		}
		if (_chickenTalkQID == 301) {
			TalkBubbleText._bubbletextStr = "Look at all my Egger! Wow! Look at them!";
		}
		if (_chickenTalkQID == 302) {
			TalkBubbleText._bubbletextStr = "How many do we have? Ah... " + _eggsA + "! Not bad.";
		}
		if (_chickenTalkQID == 303) {
			// With 90 eggs, 96 - 90 = 6 > 0 picks the remaining-count line; at 96 or more the
			// congratulation shows.
			if (96 - _eggsA > 0) {
				TalkBubbleText._bubbletextStr = "Well, there's still " + (main._eggGameTotal - _eggsA) + " out there... Care to keep lookin?";
			} else {
				TalkBubbleText._bubbletextStr = "Ninety-Six! You got them all! Congrats!";
			}
		}
		if (_chickenTalkQID == 304) {
			TalkBubbleText._bubbletextStr = "Come on little Eggers! Let's get to the nest and watch that Surf's Up movie!";
		}
		if (_chickenTalkQID == 305) {
			Application.LoadLevel ("title");
		}
	}
	
	public static void Main ()
{
}
}
