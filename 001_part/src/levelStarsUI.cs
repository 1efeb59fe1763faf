/*
 * Controls one level button on the level select screen. Start hides the button's images, reads the
 * level's saved stars and the saved unlock limit main._lockNumber, enables at most one image and
 * adds the rating to a static star total shared by all buttons. LoadLevel stores the choice in
 * main and, for unlocked levels, opens the ChickenTalk dialogue with a preset line ID or the level
 * scene.
 */
using UnityEngine;

[System.Serializable]
public class levelStarsUI : MonoBehaviour
{
	public string _levelName;
	public int _levelNumber;
	public int _stars;
	[System.NonSerialized]
	public static int _starTotal = 0;
	[System.NonSerialized]
	public static bool _starTotalReset = false;
	private Transform _ImageLock;
	private Transform _ImageStars0;
	private Transform _ImageStars1;
	private Transform _ImageStars2;
	private Transform _ImageStars3;
	private Transform _ImageStars4;
	private Transform _ImageStarsGold;
	
	public virtual void Update ()
	{
		var here = true;
		bool q = Input.GetKeyDown (KeyCode.Q);
		if (Input.GetKeyDown (KeyCode.Escape) || q == here) {
			Application.LoadLevel ("Title");
		}
	}
	
	public virtual void Start ()
	{
		_ImageLock = transform.Find ("ImageLock");
		_ImageStars0 = transform.Find ("ImageStars0");
		_ImageStars1 = transform.Find ("ImageStars1");
		_ImageStars2 = transform.Find ("ImageStars2");
		_ImageStars3 = transform.Find ("ImageStars3");
		_ImageStars4 = transform.Find ("ImageStars4");
		_ImageStarsGold = transform.Find ("ImageStarsGold");
		_ImageLock.active = false;
		_ImageStars0.active = false;
		_ImageStars1.active = false;
		_ImageStars2.active = false;
		_ImageStars3.active = false;
		_ImageStars4.active = false;
		_ImageStarsGold.active = false;
		if (!_starTotalReset) {
			_starTotal = 0;
			_starTotalReset = true;
		}
		_stars = PlayerPrefs.GetInt ("Stars in Level " + _levelNumber);
		main._lockNumber = PlayerPrefs.GetInt ("saveLockNumber");
		// Sets the unlock limit to at least 2 and saves it, so level 1 always sits below the limit
		// and is playable.
		if (main._lockNumber < 2) {
			main._lockNumber = 2;
			PlayerPrefs.SetInt ("saveLockNumber", main._lockNumber);
		}
		// These two branches only turn a -1 rating into 0; they enable no image and add nothing to
		// the total.
		if (_levelNumber == 1 && _stars == -1) {
			_stars = 0;
		} else {
			// The newest unlocked level, e.g. level 4 when the limit is 5.
			if (_levelNumber == (main._lockNumber - 1)) {
				if (_stars == -1) {
					_stars = 0;
				}
			} else {
				// Any level at or above the limit shows the lock, whatever rating was saved.
				if (_levelNumber >= main._lockNumber) {
					_stars = -1;
				}
				if (_stars == -1) {
					_ImageLock.active = true;
				}
				if (_stars == 0) {
					_ImageStars0.active = true;
				}
				if (_stars == 1) {
					_ImageStars1.active = true;
				}
				if (_stars == 2) {
					_ImageStars2.active = true;
				}
				if (_stars == 3) {
					_ImageStars3.active = true;
				}
				if (_stars == 4) {
					_ImageStars4.active = true;
				}
				if (_stars == 5) {
					_ImageStarsGold.active = true;
				}
				// A gold rating of 5 counts as 4, so each level adds at most 4.
				if (_stars >= 1 && _stars <= 4) {
					_starTotal += _stars;
				}
				if (_stars == 5) {
					_starTotal += 4;
				}
			}
		}
	}
	
	public virtual void LoadLevel ()
	{
		main._levelName = _levelName;
		main._levelCount = _levelNumber;
		// A locked level still records the selection in main but loads nothing.
		if (_levelNumber >= main._lockNumber) {
			return;
		}
		// Levels 1, 2, 8, 9 and 16 go through the ChickenTalk scene first; every other level loads
		// its scene by name.
		if (_levelNumber == 1) {
			ChickenTalkActions._chickenTalkQID = -1;
			Application.LoadLevel ("ChickenTalk");
		} else if (_levelNumber == 2) {
			ChickenTalkActions._chickenTalkQID = 19;
			Application.LoadLevel ("ChickenTalk");
		} else if (_levelNumber == 8) {
			ChickenTalkActions._chickenTalkQID = 29;
			Application.LoadLevel ("ChickenTalk");
		} else if (_levelNumber == 9) {
			ChickenTalkActions._chickenTalkQID = 99;
			Application.LoadLevel ("ChickenTalk");
		} else if (_levelNumber == 16) {
			ChickenTalkActions._chickenTalkQID = 199;
			Application.LoadLevel ("ChickenTalk");
		} else {
			Application.LoadLevel (main._levelName);
		}
	}
	
	public static void Main ()
{
}
}
