/*
 * Copies _BuyUsetextStr into the attached Text once each time _BuyUseUpdate is set, then clears
 * the flag. The flag starts true, so the first frame writes the initial empty string.
 */
using System;
using UnityEngine; using System.Collections; using System.Collections.Generic; using System.Net; using System.Text; using UnityScript.Lang; using Boo.Lang; using UnityEngine.UI; 
[Serializable]
public class menuBuyUseEggsText : MonoBehaviour
{
	[NonSerialized]
	public static string _BuyUsetextStr = string.Empty;
	[NonSerialized]
	public static bool _BuyUseUpdate = true;
    public virtual void  Start (){
	}
    public virtual void  Update (){
        if (!_BuyUseUpdate)
        {
            return;
        }
        Text buyUseCanvas = null;
        buyUseCanvas = ((Text)(GetComponent(typeof(Text))));
        buyUseCanvas.text = _BuyUsetextStr;
        _BuyUseUpdate = false;
    }
}
