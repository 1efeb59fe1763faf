/*
 * Counts down the heat shield started by LavaEggClicked: once per whole second of Time.time it
 * lowers _eggLavaCounter and shows it in yellow. At zero it clears bellMove._bellLava and requests
 * a redraw of the Lava stock.
 */
using System;
using UnityEngine; using System.Collections; using System.Collections.Generic; using System.Net; using System.Text; using UnityScript.Lang; using Boo.Lang; using UnityEngine.UI; 
[Serializable]
public class menuEggLavaCounter : MonoBehaviour
{
    [NonSerialized]
    public static int _eggLavaCounter = 0;
    public int _counterHolder = 0;
    public virtual void  Start (){
	}
    public virtual void  Update (){
        if (_eggLavaCounter == 0)
        {
            return;
        }
        // Ticks only when the ceiling of Time.time passes _counterHolder, so the count never drops
        // more than once per second and stops while paused.
        if (_counterHolder < Mathf.CeilToInt(Time.time))
        {
            _counterHolder = Mathf.CeilToInt(Time.time);
            _eggLavaCounter--;
            Text eggLavaCanvas = null;
            eggLavaCanvas = ((Text)(GetComponent(typeof(Text))));
            eggLavaCanvas.color = Color.yellow;
            eggLavaCanvas.text = _eggLavaCounter.ToString();
            if (_eggLavaCounter == 0)
            {
                bellMove._bellLava = false;
                main._eggLavaAmountUpdate = true;
            }
        }
    }
}
