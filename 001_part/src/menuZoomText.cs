/*
 * Writes _zoomStr into the attached Text once per request from main, then clears _zoomStrUpdate.
 * The flag starts false, so nothing is written until main sets the text.
 */
using System;
using UnityEngine; using System.Collections; using System.Collections.Generic; using System.Net; using System.Text; using UnityScript.Lang; using Boo.Lang; using UnityEngine.UI;
[Serializable]
public class menuZoomText : MonoBehaviour
{
    [NonSerialized]
    public static string _zoomStr;
    [NonSerialized]
    public static bool _zoomStrUpdate = false;
    public virtual void  Start (){
	}
    public virtual void  Update (){
        if (!_zoomStrUpdate)
        {
            return;
        }
        Text zoomButtonCanvas = null;
        zoomButtonCanvas = ((Text)(GetComponent(typeof(Text))));
        zoomButtonCanvas.text = _zoomStr;
        _zoomStrUpdate = false;
    }
}
