/*
 * Shows the big center message. When _321Update is set, the attached Text gets the stored string
 * and size in yellow at full opacity, fades out over 5 seconds if _321Fader is set, and then
 * clears the flag.
 */
using System;
using UnityEngine; using System.Collections; using System.Collections.Generic; using System.Net; using System.Text; using UnityScript.Lang; using Boo.Lang; using UnityEngine.UI; 
[Serializable]
public class menu321GoText : MonoBehaviour
{
	[NonSerialized]
	public static string _321GotextStr = string.Empty;
	[NonSerialized]
	public static bool _321Update = true;
	[NonSerialized]
	public static int _321FontSize60 = 60;
	[NonSerialized]
	public static int _321FontSize40 = 40;
	[NonSerialized]
	public static int _321TextSize = _321FontSize60;
	[NonSerialized]
	public static bool _321Fader = false;
    public virtual void  Start (){
	}
    public virtual void  Update (){
        bool unityScriptSkipVariable = true;
        if (!_321Update)
        {
            return;
        }
        Text menu321Canvas = null;
        menu321Canvas = ((Text)(GetComponent(typeof(Text))));
        menu321Canvas.fontSize = _321TextSize;
        menu321Canvas.text = _321GotextStr;
        menu321Canvas.color = Color.yellow;
        // The opacity snap ignores time scale, so it works even while paused. The fade uses scaled
        // time, so it holds still while Time.timeScale is 0.
        menu321Canvas.CrossFadeAlpha((float)1, 0.001f, true);
        if (_321Fader == unityScriptSkipVariable)
        {
            menu321Canvas.CrossFadeAlpha((float)0, 5f, false);
        }
        _321Update = false;
    }
}
