/*
 * Shows main._eggPowerAmount in white on the attached Text whenever main._eggPowerAmountUpdate is
 * set, and plays the attached sound each time. Start sets the flag for a first draw.
 */
using System;
using UnityEngine; using System.Collections; using System.Collections.Generic; using System.Net; using System.Text; using UnityScript.Lang; using Boo.Lang; using UnityEngine.UI; 
[Serializable]
public class menuEggPowerAmountText : MonoBehaviour
{
    public virtual void  Start (){
        main._eggPowerAmountUpdate = true;
    }
    public virtual void  Update (){
        if (!main._eggPowerAmountUpdate)
        {
            return;
        }
        main._eggPowerAmountUpdate = false;
        audio.volume = 1f;
        audio.Play();
        Text powerAmount = null;
        powerAmount = ((Text)(GetComponent(typeof(Text))));
        powerAmount.color = Color.white;
        powerAmount.text = main._eggPowerAmount.ToString();
    }
}
