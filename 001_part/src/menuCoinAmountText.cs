/*
 * Shows main._coinAmount on the attached Text. Start requests a first draw, and each frame that
 * finds the flag set clears it, plays the attached sound at full volume and writes the number.
 */
using System;
using UnityEngine; using System.Collections; using System.Collections.Generic; using System.Net; using System.Text; using UnityScript.Lang; using Boo.Lang; using UnityEngine.UI; 
[Serializable]
public class menuCoinAmountText : MonoBehaviour
{
    private string _coinAmountStr = string.Empty;
    public virtual void  Start (){
		main._coinAmountUpdate = true;
	}
    public virtual void  Update (){
        if (!main._coinAmountUpdate)
        {
            return;
        }
        main._coinAmountUpdate = false;
        audio.volume = 1f;
        audio.Play();
        Text coinAmountCanvas = null;
        coinAmountCanvas = ((Text)(GetComponent(typeof(Text))));
        _coinAmountStr = main._coinAmount.ToString();
        coinAmountCanvas.text = _coinAmountStr;
    }
}
