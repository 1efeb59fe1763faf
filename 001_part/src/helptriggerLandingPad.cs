/*
 * A one-time hint zone: the bell entering it shows the collect-all-Eggers message at font size 40
 * with _321Fader true, then destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class helptriggerLandingPad : MonoBehaviour {

	public virtual void Start () {
		
	}

	public virtual void Update () {
	}
	
	public virtual void OnTriggerEnter2D (Collider2D coll) 
	{
		if (coll.gameObject.tag == "divingbell")
		{
			menu321GoText._321TextSize = menu321GoText._321FontSize40;
			menu321GoText._321GotextStr = "Collect all Eggers\nfor extra gold!";
			menu321GoText._321Update = true;
			menu321GoText._321Fader = true;
	
			Destroy(gameObject);
		}
	}
	public virtual void Main(){}
}
