/*
 * Counts down the damage shield started by ForceEggClicked: once per whole second of Time.time it
 * lowers _eggForceCounter and shows it in yellow. At zero it clears bellMove._bellForce and
 * requests a redraw of the Force stock.
 */
using System;
using UnityEngine; using System.Collections; using System.Collections.Generic; using System.Net; using System.Text; using UnityScript.Lang; using Boo.Lang; using UnityEngine.UI; 
[Serializable]
public class menuEggForceCounter : MonoBehaviour
{
    [NonSerialized]
    public static int _eggForceCounter = 0;
    public int _counterHolder = 0;
    public virtual void  Start (){
	}
    public virtual void  Update (){
        if (_eggForceCounter == 0)
        {
            return;
        }
        // Example: with the holder behind the current second, 21 becomes 20 on the first frame and
        // then drops once per second boundary.
        if (_counterHolder < Mathf.CeilToInt(Time.time))
        {
            _counterHolder = Mathf.CeilToInt(Time.time);
            _eggForceCounter--;
            Text eggForceCanvas = null;
            eggForceCanvas = ((Text)(GetComponent(typeof(Text))));
            eggForceCanvas.color = Color.yellow;
            eggForceCanvas.text = _eggForceCounter.ToString();
            if (_eggForceCounter == 0)
            {
                bellMove._bellForce = false;
                main._eggForceAmountUpdate = true;
            }
        }
    }
}
