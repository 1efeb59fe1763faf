/*
 * Draws a damage bar in the top-right corner with immediate-mode GUI. The bar fills in proportion
 * to the shared static _damage, which Start resets to zero.
 */
using UnityEngine;

[System.Serializable]
public class barDamagejv : MonoBehaviour
{
	public float barDisplay;
	public Texture2D progressBarEmpty;
	public Texture2D progressBarFull;
	public GUIStyle _style;
	[System.NonSerialized]
	static public float _damage;
	public Screen _res;

	public virtual void Start ()
	{
		_damage = 0;
	}

	public virtual void Update ()
	{
		// Caps damage at 1 so the fill never exceeds the 250-pixel bar; 0.4 fills 100 pixels.
		if (_damage >1)
		{
			_damage = 1;
		}
			barDisplay = _damage * 1;
	}

	public virtual void OnGUI ()
	{
		// draw the background:
		GUI.BeginGroup (new Rect (0, 0, Screen.width, 30));
		
		GUI.Box (new Rect (Screen.width - 260, 7, 250, 30), progressBarEmpty, _style);
		
		// draw the filled-in part:
		GUI.BeginGroup (new Rect (Screen.width - 260, 0, 250 * barDisplay, 30));
		// The enclosing group clips this full-width box to the filled width.
		GUI.Box (new Rect (0, 7, 250, 30), progressBarFull, _style);
		GUI.EndGroup ();
		
		GUI.EndGroup ();
	}

	public virtual void Main ()
	{
	}
}
