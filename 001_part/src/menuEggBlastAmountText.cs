/*
 * Shows main._eggBlastAmount in white on the attached Text whenever main._eggBlastAmountUpdate is
 * set, and plays the attached sound each time. Start sets the flag so the count appears on the
 * first frame.
 */
using System;
using UnityEngine; using System.Collections; using System.Collections.Generic; using System.Net; using System.Text; using UnityScript.Lang; using Boo.Lang; using UnityEngine.UI; 
[Serializable]
public class menuEggBlastAmountText : MonoBehaviour
{
    public virtual void  Start (){
        main._eggBlastAmountUpdate = true;
    }
    public virtual void  Update (){
        if (!main._eggBlastAmountUpdate)
        {
            return;
        }
        main._eggBlastAmountUpdate = false;
        audio.volume = 1f;
        audio.Play();
        Text eggBlastAmount = null;
        eggBlastAmount = ((Text)(GetComponent(typeof(Text))));
        eggBlastAmount.color = Color.white;
        eggBlastAmount.text = main._eggBlastAmount.ToString();
    }
}
