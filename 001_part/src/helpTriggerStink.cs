/*
 * A one-time hint zone: the bell entering it sets menu321GoText's statics to show the stink-egg
 * warning at font size 40 with _321Fader false, then destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class helpTriggerStink : MonoBehaviour {

	public virtual void Start () {
		
	}

	public virtual void Update () {
	}
	
	public virtual void OnTriggerEnter2D (Collider2D coll) 
	{
		if (coll.gameObject.tag == "divingbell")
		{
			menu321GoText._321TextSize = menu321GoText._321FontSize40;
			menu321GoText._321GotextStr = "Stay away from the\ngreen Stink Eggs!";
			menu321GoText._321Update = true;
			menu321GoText._321Fader = false;

			Destroy(gameObject);
		}
	}
	public virtual void Main(){}
}
