/*
 * Counts down a shrink started by ShrinkEggClicked: once per whole second of Time.time it lowers
 * _eggShrinkCounter and shows it in yellow, and at zero it requests a redraw of the Shrink stock.
 */
using System;
using UnityEngine; using System.Collections; using System.Collections.Generic; using System.Net; using System.Text; using UnityScript.Lang; using Boo.Lang; using UnityEngine.UI; 
[Serializable]
public class menuEggShrinkCounter : MonoBehaviour
{
    [NonSerialized]
    public static int _eggShrinkCounter = 0;
    public int _counterHolder = 0;
    public virtual void  Start (){
	}
    public virtual void  Update (){
        if (_eggShrinkCounter == 0)
        {
            return;
        }
        if (_counterHolder < Mathf.CeilToInt(Time.time))
        {
            _counterHolder = Mathf.CeilToInt(Time.time);
            _eggShrinkCounter--;
            Text eggShrinkCanvas = null;
            eggShrinkCanvas = ((Text)(GetComponent(typeof(Text))));
            eggShrinkCanvas.color = Color.yellow;
            eggShrinkCanvas.text = _eggShrinkCounter.ToString();
            if (_eggShrinkCounter == 0)
            {
                // A landed bell keeps its status and _bellShrink stays true. Otherwise the bell is
                // set to "unshrinking" and the shrink flag is cleared.
                if (bellMove._bellStatus != "landed")
                {
                    bellMove._bellStatus = "unshrinking";
                    bellMove._bellShrink = false;
                }
                main._eggShrinkAmountUpdate = true;
            }
        }
    }
}
