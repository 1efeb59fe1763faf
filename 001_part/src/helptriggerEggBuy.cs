/*
 * A hint about buying Power-Eggs, shown when the bell enters before bellMove._bellfirstLiftOff is
 * set. The object destroys itself once lift-off has happened.
 */
using UnityEngine;

[System.Serializable]
public class helptriggerEggBuy : MonoBehaviour {
	public virtual void Start () {
		
	}

	public virtual void Update () {
		bool tempBoolVar1 = true;
		if (bellMove._bellfirstLiftOff == tempBoolVar1) Destroy(gameObject);
	}
	
	public virtual void OnTriggerEnter2D (Collider2D coll) 
	{
		if (coll.gameObject.tag == "divingbell")
		{
			if (bellMove._bellfirstLiftOff == false)
			{
				menu321GoText._321TextSize = menu321GoText._321FontSize40;
				menu321GoText._321GotextStr = "Buy Power-Eggs with gold while on the green platform!";
				menu321GoText._321Update = true;
				menu321GoText._321Fader = false;
			
				var tempVector0 = transform.position;
				// Instead of being destroyed on entry, the trigger moves to y=16 with no vertical
				// velocity. It stays until the lift-off flag removes it in Update.
				tempVector0.y = (16);
				transform.position = tempVector0;
				var tempVector1 = rigidbody2D.velocity;
				tempVector1.y = (0);
				rigidbody2D.velocity = tempVector1;
			}
		}
	}
	public virtual void Main(){}
}
