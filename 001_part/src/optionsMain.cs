/*
 * Runs the options screen: Escape, Q or BacktoTitle return to the title scene, and StopAllAudio
 * toggles global audio pausing and passes the matching label to OptionsTextSoundOnOff through its
 * static string and flag.
 */
using UnityEngine;

[System.Serializable]
public class optionsMain : MonoBehaviour
{
	private AudioSource[] allAudioSources;
	
	public virtual void Start ()
	{
		allAudioSources = FindObjectsOfType (typeof(AudioSource)) as AudioSource[];
	}
	
	public virtual void Update ()
	{
		var here = true;
		bool q = Input.GetKeyDown (KeyCode.Q);
		if (Input.GetKeyDown (KeyCode.Escape) || q == here) {
			Application.LoadLevel ("title");
		}
	}
	
	public virtual void BacktoTitle ()
	{
		Application.LoadLevel ("title");
	}
	
	public virtual void StopAllAudio ()
	{
		var here = true;
		// Each call flips the pause state; setting the flag makes the label refresh on the next
		// frame.
		if (AudioListener.pause == here) {
			AudioListener.pause = false;
			OptionsTextSoundOnOff._SoundOntextStr = "Sound is On";
			OptionsTextSoundOnOff._SoundOnUpdate = true;
		} else {
			AudioListener.pause = true;
			OptionsTextSoundOnOff._SoundOntextStr = "Sound is Off";
			OptionsTextSoundOnOff._SoundOnUpdate = true;
		}
	}
	
	public static void Main ()
{
}
}
