/*
 * Shows main._eggForceAmount in white on the attached Text whenever main._eggForceAmountUpdate is
 * set, and plays the attached sound each time. Start sets the flag for a first draw.
 */
using System;
using UnityEngine; using System.Collections; using System.Collections.Generic; using System.Net; using System.Text; using UnityScript.Lang; using Boo.Lang; using UnityEngine.UI; 
[Serializable]
public class menuEggForceAmountText : MonoBehaviour
{
    public virtual void  Start (){
        main._eggForceAmountUpdate = true;
    }
    public virtual void  Update (){
        if (!main._eggForceAmountUpdate)
        {
            return;
        }
        main._eggForceAmountUpdate = false;
        audio.volume = 1f;
        audio.Play();
        Text forceAmount = null;
        forceAmount = ((Text)(GetComponent(typeof(Text))));
        forceAmount.color = Color.white;
        forceAmount.text = main._eggForceAmount.ToString();
    }
}
