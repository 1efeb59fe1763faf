/*
 * Shows the sound on/off label: Start and optionsMain.StopAllAudio raise a static flag, and the
 * next Update copies the static string into this object's Text once, then clears the flag.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class OptionsTextSoundOnOff : MonoBehaviour
{
	[System.NonSerialized]
	public static bool _SoundOnUpdate = false;
	[System.NonSerialized]
	public static string _SoundOntextStr = "Sound is On";
	
	public virtual void Start ()
	{
		_SoundOnUpdate = true;
	}
	
	public virtual void Update ()
	{
		if (!_SoundOnUpdate) {
			return;
		}
		var buttext = ((Text)GetComponent (typeof(Text)));
		buttext.text = _SoundOntextStr;
		_SoundOnUpdate = false;
	}
	
	public static void Main ()
{
}
}
