/*
 * Runs the blast countdown that main starts through _eggBlastCounter. While the count is nonzero
 * it keeps the splash sound going and lowers the count once per whole second of Time.time, showing
 * it in yellow. At zero it clears bellMove._bellBlast, sets the bell status and requests a redraw
 * of the blast stock.
 */
using System;
using UnityEngine; using System.Collections; using System.Collections.Generic; using System.Net; using System.Text; using UnityScript.Lang; using Boo.Lang; using UnityEngine.UI; 
[Serializable]
public class menuEggBlastCounter : MonoBehaviour
{
    [NonSerialized]
    public static int _eggBlastCounter = 0;
    public int _counterHolder = 0;
    private AudioSource _audioCoins;
    private AudioSource _audioSplash;
    public virtual void  Start (){
        Component[] audios = GetComponents(typeof(AudioSource));
        _audioCoins = ((AudioSource)(audios[0]));
        _audioSplash = ((AudioSource)(audios[1]));
    }
    public virtual void  Update (){
        if (_eggBlastCounter == 0)
        {
            return;
        }
        // The splash starts once and is not restarted while it plays.
        if (_audioSplash.isPlaying == false)
        {
            _audioSplash.Play();
        }
        // _counterHolder keeps the last whole second seen. Example: starting from 0 at Time.time
        // 12.3, the ceiling 13 is greater, so a count of 1 drops to 0 on the first frame.
        if (_counterHolder < Mathf.CeilToInt(Time.time))
        {
            _counterHolder = Mathf.CeilToInt(Time.time);
            _eggBlastCounter--;
            Text eggBlastCanvas = null;
            eggBlastCanvas = ((Text)(GetComponent(typeof(Text))));
            eggBlastCanvas.color = Color.yellow;
            eggBlastCanvas.text = _eggBlastCounter.ToString();
            if (_eggBlastCounter == 0)
            {
                bellMove._bellStatus = "blast counter done";
                bellMove._bellBlast = false;
                main._eggBlastAmountUpdate = true;
            }
        }
    }
}
