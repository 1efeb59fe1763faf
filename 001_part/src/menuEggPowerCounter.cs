/*
 * Counts down the power boost started by PowerEggClicked: once per whole second of Time.time it
 * lowers _eggPowerCounter and shows it in yellow. At zero it clears bellMove._bellPower and
 * requests a redraw of the Power stock.
 */
using System;
using UnityEngine; using System.Collections; using System.Collections.Generic; using System.Net; using System.Text; using UnityScript.Lang; using Boo.Lang; using UnityEngine.UI; 
[Serializable]
public class menuEggPowerCounter : MonoBehaviour
{
    [NonSerialized]
    public static int _eggPowerCounter = 0;
    public int _counterHolder = 0;
    public virtual void  Start (){
	}
    public virtual void  Update (){
        if (_eggPowerCounter == 0)
        {
            return;
        }
        // Example: from 31 the first tick comes on the first frame, giving 30, and the boost then
        // ends about 30 seconds later.
        if (_counterHolder < Mathf.CeilToInt(Time.time))
        {
            _counterHolder = Mathf.CeilToInt(Time.time);
            _eggPowerCounter--;
            Text eggPowerCanvas = null;
            eggPowerCanvas = ((Text)(GetComponent(typeof(Text))));
            eggPowerCanvas.text = _eggPowerCounter.ToString();
            eggPowerCanvas.color = Color.yellow;
            if (_eggPowerCounter == 0)
            {
                bellMove._bellPower = false;
                main._eggPowerAmountUpdate = true;
            }
        }
    }
}
