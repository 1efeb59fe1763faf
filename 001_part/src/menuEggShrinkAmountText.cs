/*
 * Shows main._eggShrinkAmount in white on the attached Text whenever main._eggShrinkAmountUpdate
 * is set, and plays the attached sound each time. Start sets the flag for a first draw.
 */
using System;
using UnityEngine; using System.Collections; using System.Collections.Generic; using System.Net; using System.Text; using UnityScript.Lang; using Boo.Lang; using UnityEngine.UI; 
[Serializable]
public class menuEggShrinkAmountText : MonoBehaviour
{
    public virtual void  Start (){
        main._eggShrinkAmountUpdate = true;
    }
    public virtual void  Update (){
        if (!main._eggShrinkAmountUpdate)
        {
            return;
        }
        main._eggShrinkAmountUpdate = false;
        audio.volume = 1f;
        audio.Play();
        Text lBShrinkAmount = null;
        lBShrinkAmount = ((Text)(GetComponent(typeof(Text))));
        lBShrinkAmount.color = Color.white;
        lBShrinkAmount.text = main._eggShrinkAmount.ToString();
    }
}
