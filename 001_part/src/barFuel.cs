/*
 * Holds the shared fuel level, from 0 to 1, and draws it as a bar under the damage bar. Warnings
 * go out through menu321GoText's static fields.
 */
using UnityEngine;

[System.Serializable]
public class barFuel : MonoBehaviour
{
	[System.NonSerialized]
	static public float _fuel = 1;
	[System.NonSerialized]
	static public float _fuelAddAmount = 0.005f;
	[System.NonSerialized]
	static public float _fuelDepleteAmount = 0.0002f;
	public float barDisplay;
	public Texture2D progressBarEmpty;
	public Texture2D progressBarFull;
	public GUIStyle _style;
	public Screen _res;
	public bool _fuelLowStatus;

	public virtual void Start ()
	{
		_fuelLowStatus = false;
	}

	public virtual void Update ()
	{
		// Clamping to zero stops this message from repeating every frame.
		if (_fuel < 0)
		{
			menu321GoText._321TextSize = menu321GoText._321FontSize40;
			menu321GoText._321GotextStr = "Out of fuel!";
			menu321GoText._321Update = true;
			menu321GoText._321Fader = true;
			_fuel = 0;
		}
		// The latch means the low-fuel warning shows once, and nothing here clears it.
		if(_fuel < 0.25f && !_fuelLowStatus)
		{
			_fuelLowStatus = true;
			menu321GoText._321TextSize = menu321GoText._321FontSize40;
			menu321GoText._321GotextStr = "You're low on fuel!";
			menu321GoText._321Update = true;
			menu321GoText._321Fader = true;
		}
		barDisplay = _fuel * 1;
	}

	public virtual void OnGUI ()
	{
		// draw the background:
		GUI.BeginGroup (new Rect (0, 0, Screen.width, 60));
	
		GUI.Box (new Rect (Screen.width - 260, 32, 250, 30), progressBarEmpty, _style);
	
		// draw the filled-in part:
		GUI.BeginGroup (new Rect (Screen.width - 260, 32, 250 * barDisplay, 30));
		// The outer group clips this box, so fuel 0.5 shows 125 pixels.
		GUI.Box (new Rect (0, 0, 250, 30), progressBarFull, _style);
		GUI.EndGroup ();
	
		GUI.EndGroup ();
	}

	public virtual void Main ()
	{
	}
}
