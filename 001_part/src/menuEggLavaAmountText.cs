/*
 * Shows main._eggLavaAmount in white on the attached Text whenever main._eggLavaAmountUpdate is
 * set, and plays the attached sound each time. Start sets the flag for a first draw.
 */
using System;
using UnityEngine; using System.Collections; using System.Collections.Generic; using System.Net; using System.Text; using UnityScript.Lang; using Boo.Lang; using UnityEngine.UI; 
[Serializable]
public class menuEggLavaAmountText : MonoBehaviour
{
    public virtual void  Start (){
        main._eggLavaAmountUpdate = true;
    }
    public virtual void  Update (){
        if (!main._eggLavaAmountUpdate)
        {
            return;
        }
        main._eggLavaAmountUpdate = false;
        audio.volume = 1f;
        audio.Play();
        Text lavaAmount = null;
        lavaAmount = ((Text)(GetComponent(typeof(Text))));
        lavaAmount.color = Color.white;
        lavaAmount.text = main._eggLavaAmount.ToString();
    }
}
