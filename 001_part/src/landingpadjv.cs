/*
 * Pulses the pad's red between 0.5 and 1. When the static _landingPadFlagOn is set, Update uses it
 * once: plays the sound, clears it and sets every enemyChase to "fading".
 */
using UnityEngine;

[System.Serializable]
public class landingpadjv : MonoBehaviour {

 public float _colorSlide=0.01f;
 public float _redValue;
 private AudioSource _audio1;
 	
 	[System.NonSerializedAttribute()]
 	public static bool _landingPadFlagOn;
 	
public virtual void Start () {

	Component[] cA = GetComponents(typeof(AudioSource));
	_audio1 = (AudioSource)cA[0];
}

public virtual void Update () {

		bool tempBoolVar1 = true;
		if (_landingPadFlagOn == tempBoolVar1)
		{
			_audio1.Play();
			_landingPadFlagOn = false;
			foreach (enemyChase jelly in FindObjectsOfType(typeof(enemyChase))) jelly._jellyState = "fading";
		}

 _redValue += _colorSlide;
 if (_redValue >= 1) {_colorSlide = -_colorSlide; _redValue = 1;}
 // From the default 0, the first frame clamps red to 0.5 and reverses the step, and the next frame
 // reverses it back. Red then climbs to 1 over about 50 frames and bounces between the bounds.
 if (_redValue <= .5) {_colorSlide = -_colorSlide; _redValue = .5f;}
	
  Color red = new Color (_redValue, 0,  0,  1  );
		renderer.material.color = red;
}
public virtual void Main(){}
}
