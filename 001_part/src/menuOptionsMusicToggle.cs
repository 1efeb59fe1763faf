/*
 * Writes _musicToggleStr into the attached Text on every frame with no update flag, so a change to
 * the string shows on the next frame.
 */
using System;
using UnityEngine; using System.Collections; using System.Collections.Generic; using System.Net; using System.Text; using UnityScript.Lang; using Boo.Lang; using UnityEngine.UI; 
[Serializable]
public class menuOptionsMusicToggle : MonoBehaviour
{
    [NonSerialized]
    public static string _musicToggleStr = "Music is On";
    public virtual void  Start (){        
    }
    public virtual void  Update (){
        Text musicCanvas = null;
        musicCanvas = ((Text)(GetComponent(typeof(Text))));
        musicCanvas.text = _musicToggleStr;
    }
}
