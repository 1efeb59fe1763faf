/*
 * Runs one level. Start looks up the scene's key objects by name into static fields, matches the
 * speaker icons to the global audio pause, resets per-level state, reads the level number from the
 * scene name and loads saved gold and egg stock from PlayerPrefs. Update reads the keyboard each
 * frame for quit, pause and zoom. Most state is public static and shared with the bell, camera and
 * menu scripts: main changes a value and sets a matching flag, and the menu text script redraws
 * once and clears that flag. Past its guards, each egg method spends one egg unless the bell is
 * fueling, when it buys one for 5 gold instead.
 */
using System;
using UnityEngine; using System.Collections; using System.Collections.Generic; using System.Net; using System.Text; using UnityScript.Lang; using Boo.Lang;
[Serializable]
public class main : MonoBehaviour
{
    /// <summary>
    /// These object references are filled by name lookup in Start. The scene needs objects with
    /// exactly those names before any method here uses them.
    /// </summary>
    [NonSerialized]
    public static GameObject _divingBell;
    [NonSerialized]
    public static GameObject _landingpad;
    [NonSerialized]
    public static GameObject _liftingpad;
    [NonSerialized]
    public static GameObject _menuCanvas;
    [NonSerialized]
    public static GameObject _menuSpeakerOn;
    [NonSerialized]
    public static GameObject _menuSpeakerOff;
    [NonSerialized]
    public static GameObject _boostButton;
    [NonSerialized]
    public static GameObject _zoomButton;
    [NonSerialized]
    public static GameObject _mainCamera;
    [NonSerialized]
    public static GameObject _halo1;
    /// <summary>
    /// _musicOn only decides whether the music track plays or stops in Start and on pause changes.
    /// Muting all sound goes through AudioListener.pause in AudioOn and AudioOff instead.
    /// </summary>
    [NonSerialized]
    public static bool _musicOn = true;
    [NonSerialized]
    public static AudioSource _audioMusicTrack0;
    /// <summary>
    /// Gold balance. Each egg purchase costs 5, and the new value is saved under the GoldEggs key
    /// whenever a purchase changes it.
    /// </summary>
    [NonSerialized]
    public static int _coinAmount = 10;
    /// <summary>
    /// Each ...AmountUpdate flag is a redraw request. A writer sets it true after changing the
    /// amount, and the matching menu text script rewrites its label once and sets the flag back to
    /// false.
    /// </summary>
    [NonSerialized]
    public static bool _coinAmountUpdate = true;
    [NonSerialized]
    public static bool _eggGoldFirst = true;
    [NonSerialized]
    public static bool _eggStinkFirst = true;
    [NonSerialized]
    public static int _eggShrinkAmount = 1;
    [NonSerialized]
    public static bool _eggShrinkAmountUpdate = true;
    [NonSerialized]
    public static bool _eggShrinkFirst = true;
    [NonSerialized]
    public static int _eggLavaAmount = 1;
    [NonSerialized]
    public static bool _eggLavaAmountUpdate = true;
    [NonSerialized]
    public static bool _eggLavaFirst = true;
    [NonSerialized]
    public static int _eggPowerAmount = 1;
    [NonSerialized]
    public static bool _eggPowerAmountUpdate = true;
    [NonSerialized]
    public static bool _eggPowerFirst = true;
    [NonSerialized]
    public static int _eggBlastAmount = 1;
    [NonSerialized]
    public static bool _eggBlastAmountUpdate = true;
    [NonSerialized]
    public static bool _eggBlastFirst = true;
    [NonSerialized]
    public static int _eggForceAmount = 1;
    [NonSerialized]
    public static bool _eggForceAmountUpdate = true;
    [NonSerialized]
    public static bool _eggForceFirst = true;
    [NonSerialized]
    public static bool _eggFirstOneGot = true;
    [NonSerialized]
    public static bool _eggPointsSquibFlagOn = false;
    /// <summary>
    /// The start value of a timed egg's per-second countdown. Power, Lava and Shrink start at 31,
    /// and Force starts at 31 - 10 = 21.
    /// </summary>
    [NonSerialized]
    public static int _eggTimerAmount = 31;
    [NonSerialized]
    public static int[] _eggStoredLevelCount;
    /// <summary>
    /// Quitting compares _eggTotalLevelCount against _eggTotalGameCount. Only when the level total
    /// is greater does quitting go through the ad controller instead of loading the title.
    /// </summary>
    [NonSerialized]
    public static int _eggTotalGameCount = 0;
    [NonSerialized]
    public static int _eggGameTotal = 96;
    [NonSerialized]
    public static int _eggTotalLevelCount = 0;
    [NonSerialized]
    public static int _eggGotinLevelCount = 0;
    [NonSerialized]
    public static bool _buyUseEggsText = true;
    [NonSerialized]
    public static bool _haloUpdate = false;
    [NonSerialized]
    public static int _haloCounter = 0;
    [NonSerialized]
    public static string _levelName = string.Empty;
    /// <summary>
    /// A _levelCount of 0 means the number has not been read yet. Start parses the scene name only
    /// while it is 0, and because the field is static the value carries over into later scenes.
    /// </summary>
    [NonSerialized]
    public static int _levelCount = 0;
    [NonSerialized]
    public static int _levelTotalAmount = 16;
    /// <summary>
    /// True while Time.timeScale is held at 0 by PauseGameOn. Egg buttons and zoom do nothing while
    /// it is set.
    /// </summary>
    [NonSerialized]
    public static bool _pauseGame = false;
    [NonSerialized]
    public static bool _zoomScreen = false;
    /// <summary>
    /// Threshold for _adCounter. Once _adCounter exceeds it on the ad path of a quit, the Unlocked
    /// key is saved as 1.
    /// </summary>
    [NonSerialized]
    public static int _lockNumber = 2;
    [NonSerialized]
    public static int _adCounter = 0;
    /// <summary>
    /// Runs once per scene load. Every field here is static and survives scene changes, so Start
    /// must reset the per-level values (damage, eggs got this level, explode flag, zoom) and reload
    /// saved stock each time. The object lookups come first because the later steps use them.
    /// </summary>
    public virtual void Start()
    {
        // This variable is always true, so every "x == unityScriptSkipVariable" test in this class
        // is simply a test that x is true.
        bool unityScriptSkipVariable = true;
        _divingBell = GameObject.Find("divingbell");
        _landingpad = GameObject.Find("landingpad");
        _liftingpad = GameObject.Find("liftingpad");
        _menuCanvas = GameObject.Find("menuCanvas");
        _mainCamera = GameObject.Find("mainCamera");
        _halo1 = GameObject.Find("halo");
        _boostButton = GameObject.Find("boostButton");
        _zoomButton = GameObject.Find("zoomButton");
        // The first AudioSource on this object is taken as the music track, so the object needs at
        // least one; with none, audios[0] throws.
        Component[] audios = GetComponents(typeof(AudioSource));
        _audioMusicTrack0 = ((AudioSource)(audios[0]));
        _menuSpeakerOn = GameObject.Find("menuSpeakerOn");
        _menuSpeakerOff = GameObject.Find("menuSpeakerOff");
        // AudioListener.pause is global and outlives scene loads, so the speaker icons are matched
        // to its current value here rather than assumed on.
        if (AudioListener.pause == unityScriptSkipVariable)
        {
            _menuSpeakerOn.SetActive(false);
            _menuSpeakerOff.SetActive(true);
        }
        else
        {
            _menuSpeakerOn.SetActive(true);
            _menuSpeakerOff.SetActive(false);
        }
        barDamagejv._damage = 0;
        _eggGotinLevelCount = 0;
        divingbellExplode._divingbellExplodeFlagOn = false;
        // Example: a scene name with "03" at index 6 and 7 gives _levelCount 3. The help screen is
        // skipped, and any other scene name must be at least 8 characters long or Substring
        // throws.
        if (_levelCount == 0 && Application.loadedLevelName != "HelpScreen")
        {
            _levelName = Application.loadedLevelName;
            string str = _levelName.Substring(6, 2);
            int number = UnityBuiltins.parseInt(str);
            _levelCount = number;
        }
        // Every level runs full screen.
        Screen.fullScreen = true;
        // Each level starts zoomed out. The camera size is reset to the full-screen size and the
        // button is set to read ZOOM IN, so the next ZoomScreen call zooms in.
        camerajv._camSize = camerajv._camFullScreenSize;
        _zoomScreen = false;
        menuZoomText._zoomStr = "ZOOM IN";
        menuZoomText._zoomStrUpdate = true;
        if (_musicOn == unityScriptSkipVariable)
        {
            _audioMusicTrack0.Play();
        }
        else
        {
            _audioMusicTrack0.Stop();
        }
        // The level banner uses the 60 font with no fade, so it stays visible until another
        // message replaces it. Egg messages use 40 and fade.
        menu321GoText._321TextSize = menu321GoText._321FontSize60;
        // Joins the text and the number, so level 3 shows "Level 3".
        menu321GoText._321GotextStr = Boo.Lang.Runtime.RuntimeServices.op_Addition("Level ", _levelCount);
        menu321GoText._321Update = true;
        menu321GoText._321Fader = false;
        // A key not saved yet gives the first-run amount of the field: 10 gold and one of each egg.
        _coinAmount = PlayerPrefs.GetInt("GoldEggs", 10);
        _coinAmountUpdate = true;
        _eggLavaAmount = PlayerPrefs.GetInt("LavaEggs", 1);
        _eggLavaAmountUpdate = true;
        _eggForceAmount = PlayerPrefs.GetInt("ForceEggs", 1);
        _eggForceAmountUpdate = true;
        _eggPowerAmount = PlayerPrefs.GetInt("PowerEggs", 1);
        _eggPowerAmountUpdate = true;
        _eggShrinkAmount = PlayerPrefs.GetInt("ShrinkEggs", 1);
        _eggShrinkAmountUpdate = true;
        _eggBlastAmount = PlayerPrefs.GetInt("BlastEggs", 1);
        _eggBlastAmountUpdate = true;
    }
    /// <summary>
    /// Handles the keyboard: Escape or Q quits, the Menu key (319) or P toggles pause, and Z
    /// zooms, but not while paused.
    /// </summary>
    public virtual void Update()
    {
        bool unityScriptSkipVariable = true;
        GC.Collect();
        bool keyDownP = Input.GetKeyDown((KeyCode)112);	//p
        bool keyDownQ = Input.GetKeyDown((KeyCode)113);	//q
        bool keyDownS = Input.GetKeyDown((KeyCode)115);	//s
        bool keyDownZ = Input.GetKeyDown((KeyCode)122);	//z
        if (Input.GetKeyDown((KeyCode)27) || keyDownQ == unityScriptSkipVariable)
        {
            // This path loads no level itself; it counts the quit, saves the count under
            // AdsSinceAnyPayment and asks the first AdController-tagged object to show an ad.
            // Every other quit goes straight to the title scene.
            if (_eggTotalLevelCount > _eggTotalGameCount && GameObject.FindGameObjectsWithTag("AdController")[0])
            {
                GameObject adController = GameObject.FindGameObjectsWithTag("AdController")[0];
                AdController adControllerScriptRef = adController.GetComponent<AdController>();
                PlayerPrefs.SetInt("AdsSinceAnyPayment", ++_adCounter);	// ADD 1 ON QUIT!
                // With the field defaults (_adCounter 0, _lockNumber 2), the third such quit
                // raises _adCounter to 3. Because 3 exceeds 2, Unlocked is saved as 1, and every
                // later quit saves it again.
                if (_adCounter > _lockNumber){
                    PlayerPrefs.SetInt("Unlocked", 1);
                }
                adControllerScriptRef.ShowAdChartboost("level lost");
                _eggFirstOneGot = true;
            } else {
                Application.LoadLevel("title");
            }
        } 
        else
        {
            if ((Input.GetKeyDown((KeyCode)319) || keyDownP == unityScriptSkipVariable))
            {
                if (_pauseGame == unityScriptSkipVariable)
                {
                    PauseGameOff();
                }
                else
                {
                    PauseGameOn();
                }
            }
            if ((keyDownZ == unityScriptSkipVariable && !_pauseGame))
            {
                ZoomScreen();
            }
        }
    }
    /// <summary>
    /// Mutes every sound by pausing the global AudioListener, separate from _musicOn, and swaps the
    /// icons so the off speaker shows. Start reads the same flag, so this state survives level
    /// loads. AudioOn undoes both steps.
    /// </summary>
    public virtual void AudioOff()
    {
        AudioListener.pause = true;
        _menuSpeakerOn.SetActive(false);
        _menuSpeakerOff.SetActive(true);
    }
    public virtual void AudioOn()
    {
        AudioListener.pause = false;
        _menuSpeakerOn.SetActive(true);
        _menuSpeakerOff.SetActive(false);
    }
    /// <summary>
    /// Setting Time.timeScale to 0 also stops Time.time. The egg countdowns tick on whole seconds
    /// of Time.time, and the 5-second message fade runs on scaled time, so both hold still until
    /// PauseGameOff sets the scale back to 1.
    /// </summary>
    public virtual void PauseGameOn()
    {
        bool unityScriptSkipVariable = true;
        _pauseGame = true;
        Time.timeScale = (float)0;
        if (bellMove._bellStatus == "paused");
        bellMove._audioBellMotor.Pause();
        bellMove._audioBellSideMotor.Pause();
        // Music is stopped rather than paused, so the Play call in PauseGameOff starts it from the
        // beginning.
        if (_musicOn == unityScriptSkipVariable)
        {
            _audioMusicTrack0.Stop();
        }
    }
    public virtual void PauseGameOff()
    {
        bool unityScriptSkipVariable = true;
        _pauseGame = false;
        Time.timeScale = (float)1;
        // A bell left in the paused status goes back to fine. Any other status, such as dead or
        // shrinking, is kept.
        if (bellMove._bellStatus == "paused")
        {
            bellMove._bellStatus = "fine";
        }
        bellMove._audioBellMotor.Play();
        bellMove._audioBellSideMotor.Play();
        if (_musicOn == unityScriptSkipVariable)
        {
            _audioMusicTrack0.Play();
        }
    }
    /// <summary>
    /// Toggles camerajv._camSize between the bell size (zoomed in) and the full-screen size (zoomed
    /// out). It then flags menuZoomText to show the opposite action on the button.
    /// </summary>
    public virtual void ZoomScreen()
    {
        bool unityScriptSkipVariable = true;
        if (_zoomScreen == unityScriptSkipVariable)
        {
            _zoomScreen = false;
            camerajv._camSize = camerajv._camFullScreenSize;
            menuZoomText._zoomStr = "ZOOM IN";
            menuZoomText._zoomStrUpdate = true;
        }
        else
        {
            _zoomScreen = true;
            camerajv._camSize = camerajv._camBellSize;
            menuZoomText._zoomStr = "ZOOM OUT";
            menuZoomText._zoomStrUpdate = true;
        }
    }
    public virtual void MenuCanvasOn()
    {
        _menuCanvas.SetActive(true);
    }
    public virtual void MenuCanvasOff()
    {
        _menuCanvas.SetActive(false);
    }
    public virtual void ShowCredits()
    {
        Application.LoadLevel("credits");
    }
    /// <summary>
    /// PauseGameOff comes first because Time.timeScale is global and would otherwise stay 0 in the
    /// title scene if the game was paused.
    /// </summary>
    public virtual void quitToTitle()
    {
        PauseGameOff();
        bellMove._bellfirstLiftOff = false;
        Application.LoadLevel("title");
    }
    public virtual void ZoomButtonOn()
    {
        _zoomButton.SetActive(true);
    }
    public virtual void ZoomButtonOff()
    {
        _zoomButton.SetActive(false);
    }
    /// <summary>
    /// Guards run in order: nothing happens while paused, while a blast is already active, or once
    /// the bell is dead. Outside the fueling status it spends one stored egg; while fueling it buys
    /// one instead. Example: with 12 gold a purchase leaves 7 gold and one more blast egg, and with
    /// 4 gold, 4 - 5 is negative, so nothing changes.
    /// </summary>
    public virtual void BlastEggClicked()
    {
        bool unityScriptSkipVariable = true;
        if (_pauseGame == unityScriptSkipVariable)
        {
            return;
        }
        if (bellMove._bellBlast == unityScriptSkipVariable)
        {
            return;
        }
        if (bellMove._bellStatus == "dead")
        {
            return;
        }
        if (bellMove._bellStatus != "fueling")
        {
            if (_eggBlastAmount <= 0)
            {
                return;
            }
            // The new count is saved at once, so the spend sticks even if the level is quit right
            // after.
            _eggBlastAmount--;
            PlayerPrefs.SetInt("BlastEggs", _eggBlastAmount);
            _eggBlastAmountUpdate = true;
            bellMove._bellBlast = true;
            // A countdown of 1 makes menuEggBlastCounter play its splash. On its next whole-second
            // tick it ends the blast by clearing _bellBlast and setting the bell status to "blast
            // counter done".
            menuEggBlastCounter._eggBlastCounter = 1;
            // The halo is moved onto the bell's x and y and keeps its own z. Because
            // transform.position returns a copy, the Vector3 is read, edited and written back.
            float _divingBellPosition = _divingBell.transform.position.x;
            Vector3 unityScriptVector1 = _halo1.transform.position;
            float unityScriptVector1X = unityScriptVector1.x = _divingBellPosition;
            Vector3 unityScriptVector1set = _halo1.transform.position = unityScriptVector1;
            float _divingBellPosition2 = _divingBell.transform.position.y;
            Vector3 unityScriptVector2 = _halo1.transform.position;
            float unityScriptVector2Y = unityScriptVector2.y = _divingBellPosition2;
            Vector3 unityScriptVector2set = _halo1.transform.position = unityScriptVector2;
            _halo1.renderer.material.color = new Color((float)1, 0.7f, 0.3f);
            int unityScriptVector3 = 1;
            // The x and y scale are set to 1 with the same copy-and-write-back steps, and z is
            // left as it was.
            Vector3 unityScriptVector3x = _halo1.transform.localScale;
            float unityScriptVector3x1 = unityScriptVector3x.x = unityScriptVector3;
            Vector3 unityScriptVector3set = _halo1.transform.localScale = unityScriptVector3x;
            int unityScriptVector4 = 1;
            Vector3 unityScriptVector4x = _halo1.transform.localScale;
            float unityScriptVector4x1 = unityScriptVector4x.y = unityScriptVector4;
            Vector3 unityScriptVector4set = _halo1.transform.localScale = unityScriptVector4x;
            _halo1.SetActive(true);
            (_halo1.collider2D).enabled = true;
            _haloUpdate = true;
            _haloCounter = 15;
            // "Sonic Blast!" shows at font 40 and fades out over 5 seconds.
            menu321GoText._321TextSize = menu321GoText._321FontSize40;
            menu321GoText._321GotextStr = "Sonic Blast!";
            menu321GoText._321Update = true;
            menu321GoText._321Fader = true;
        }
        else
        {
            // A purchase needs at least 5 gold. Both new counts are saved, and both labels are
            // flagged for redraw.
            if (_coinAmount - 5 >= 0)
            {
                _eggBlastAmountUpdate = true;
                _coinAmountUpdate = true;
                _coinAmount -= 5;
                _eggBlastAmount++;
                PlayerPrefs.SetInt("BlastEggs", _eggBlastAmount);
                PlayerPrefs.SetInt("GoldEggs", _coinAmount);
                menu321GoText._321TextSize = menu321GoText._321FontSize40;
                menu321GoText._321GotextStr = "Bought Sonic Blast!";
                menu321GoText._321Update = true;
                menu321GoText._321Fader = true;
            }
        }
    }
    /// <summary>
    /// Same guards and buy-or-use split as BlastEggClicked, keyed on _bellPower. Using an egg
    /// starts menuEggPowerCounter at _eggTimerAmount (31). The stock label is flagged for redraw
    /// when that countdown reaches zero.
    /// </summary>
    public virtual void PowerEggClicked()
    {
        bool unityScriptSkipVariable = true;
        if (_pauseGame == unityScriptSkipVariable)
        {
            return;
        }
        if (bellMove._bellPower == unityScriptSkipVariable)
        {
            return;
        }
        if (bellMove._bellStatus == "dead")
        {
            return;
        }
        if (bellMove._bellStatus != "fueling")
        {
            if (_eggPowerAmount <= 0)
            {
                return;
            }
            _eggPowerAmount--;
            PlayerPrefs.SetInt("PowerEggs", _eggPowerAmount);
            bellMove._bellPower = true;
            menuEggPowerCounter._eggPowerCounter = _eggTimerAmount;
            menu321GoText._321TextSize = menu321GoText._321FontSize40;
            menu321GoText._321GotextStr = "Power Boost!";
            menu321GoText._321Update = true;
            menu321GoText._321Fader = true;
        }
        else
        {
            if (_coinAmount - 5 >= 0)
            {
                _eggPowerAmountUpdate = true;
                _coinAmountUpdate = true;
                _coinAmount -= 5;
                _eggPowerAmount++;
                PlayerPrefs.SetInt("PowerEggs", _eggPowerAmount);
                PlayerPrefs.SetInt("GoldEggs", _coinAmount);
                menu321GoText._321TextSize = menu321GoText._321FontSize40;
                menu321GoText._321GotextStr = "Bought Power Boost!";
                menu321GoText._321Update = true;
                menu321GoText._321Fader = true;
            }
        }
    }
    /// <summary>
    /// Same pattern keyed on _bellForce. The shield countdown starts at _eggTimerAmount - 10, which
    /// is 31 - 10 = 21.
    /// </summary>
    public virtual void ForceEggClicked()
    {
        bool unityScriptSkipVariable = true;
        if (_pauseGame == unityScriptSkipVariable)
        {
            return;
        }
        if (bellMove._bellForce == unityScriptSkipVariable)
        {
            return;
        }
        if (bellMove._bellStatus == "dead")
        {
            return;
        }
        if (bellMove._bellStatus != "fueling")
        {
            if (_eggForceAmount <= 0)
            {
                return;
            }
            _eggForceAmount--;
            PlayerPrefs.SetInt("ForceEggs", _eggForceAmount);
            bellMove._bellForce = true;
            menuEggForceCounter._eggForceCounter = _eggTimerAmount - 10;
            menu321GoText._321TextSize = menu321GoText._321FontSize40;
            menu321GoText._321GotextStr = "Damage Shield On!";
            menu321GoText._321Update = true;
            menu321GoText._321Fader = true;
        }
        else
        {
            if (_coinAmount - 5 >= 0)
            {
                _eggForceAmountUpdate = true;
                _coinAmountUpdate = true;
                _coinAmount -= 5;
                _eggForceAmount++;
                PlayerPrefs.SetInt("ForceEggs", _eggForceAmount);
                PlayerPrefs.SetInt("GoldEggs", _coinAmount);
                menu321GoText._321TextSize = menu321GoText._321FontSize40;
                menu321GoText._321GotextStr = "Bought Damage Shield!";
                menu321GoText._321Update = true;
                menu321GoText._321Fader = true;
            }
        }
    }
    /// <summary>
    /// Same pattern keyed on _bellLava, with a countdown of _eggTimerAmount (31).
    /// </summary>
    public virtual void LavaEggClicked()
    {
        bool unityScriptSkipVariable = true;
        if (_pauseGame == unityScriptSkipVariable)
        {
            return;
        }
        if (bellMove._bellLava == unityScriptSkipVariable)
        {
            return;
        }
        if (bellMove._bellStatus == "dead")
        {
            return;
        }
        if (bellMove._bellStatus != "fueling")
        {
            if (_eggLavaAmount <= 0)
            {
                return;
            }
            _eggLavaAmount--;
            PlayerPrefs.SetInt("LavaEggs", _eggLavaAmount);
            bellMove._bellLava = true;
            menuEggLavaCounter._eggLavaCounter = _eggTimerAmount;
            menu321GoText._321TextSize = menu321GoText._321FontSize40;
            menu321GoText._321GotextStr = "Heat Shield On!";
            menu321GoText._321Update = true;
            menu321GoText._321Fader = true;
        }
        else
        {
            if (_coinAmount - 5 >= 0)
            {
                _eggLavaAmountUpdate = true;
                _coinAmountUpdate = true;
                _coinAmount -= 5;
                _eggLavaAmount++;
                PlayerPrefs.SetInt("LavaEggs", _eggLavaAmount);
                PlayerPrefs.SetInt("GoldEggs", _coinAmount);
                menu321GoText._321TextSize = menu321GoText._321FontSize40;
                menu321GoText._321GotextStr = "Bought Heat Shield!";
                menu321GoText._321Update = true;
                menu321GoText._321Fader = true;
            }
        }
    }
    /// <summary>
    /// Same pattern keyed on _bellShrink, but using an egg also sets the bell status to
    /// "shrinking". menuEggShrinkCounter switches it to "unshrinking" when its countdown ends.
    /// </summary>
    public virtual void ShrinkEggClicked()
    {
        bool unityScriptSkipVariable = true;
        if (_pauseGame == unityScriptSkipVariable)
        {
            return;
        }
        if (bellMove._bellShrink == unityScriptSkipVariable)
        {
            return;
        }
        if (bellMove._bellStatus == "dead")
        {
            return;
        }
        if (bellMove._bellStatus != "fueling")
        {
            if (_eggShrinkAmount <= 0)
            {
                return;
            }
            _eggShrinkAmount--;
            PlayerPrefs.SetInt("ShrinkEggs", _eggShrinkAmount);
            bellMove._bellStatus = "shrinking";
            bellMove._bellShrink = true;
            menuEggShrinkCounter._eggShrinkCounter = _eggTimerAmount;
            menu321GoText._321TextSize = menu321GoText._321FontSize40;
            menu321GoText._321GotextStr = "Shrinking!";
            menu321GoText._321Update = true;
            menu321GoText._321Fader = true;
        }
        else
        {
            if (_coinAmount - 5 >= 0)
            {
                _eggShrinkAmountUpdate = true;
                _coinAmountUpdate = true;
                _coinAmount -= 5;
                _eggShrinkAmount++;
                PlayerPrefs.SetInt("ShrinkEggs", _eggShrinkAmount);
                PlayerPrefs.SetInt("GoldEggs", _coinAmount);
                menu321GoText._321TextSize = menu321GoText._321FontSize40;
                menu321GoText._321GotextStr = "Bought Shrink!";
                menu321GoText._321Update = true;
                menu321GoText._321Fader = true;
            }
        }
    }
}
