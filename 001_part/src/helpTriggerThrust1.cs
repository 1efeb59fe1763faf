/*
 * A hint shown before the bell's first lift-off. Entry while bellMove._bellfirstLiftOff is false
 * shows two thumb objects and the pause and exit button message. Once lift-off happens, Update
 * destroys this object and hides both thumbs.
 */
using UnityEngine;

[System.Serializable]
public class helpTriggerThrust1 : MonoBehaviour {

	[System.NonSerializedAttribute()]
	public static GameObject _thumb1;
	
	[System.NonSerializedAttribute()]
	public static GameObject _thumb2;
	
	public virtual void Start () {
		// GameObject.Find only returns active objects, so the thumbs must be active at load. They
		// are static, so every instance shares them.
		_thumb1 = GameObject.Find("thumb1");
		_thumb1.SetActive(false);
		
		_thumb2 = GameObject.Find("thumb2");
		_thumb2.SetActive(false);
	}

	public virtual void Update () {
		bool tempBoolVar1 = true;
		if (bellMove._bellfirstLiftOff == tempBoolVar1)
		{
			Destroy(gameObject);	
			_thumb1.SetActive(false);
			_thumb2.SetActive(false);
		}
	}
	
	public virtual void OnTriggerEnter2D (Collider2D coll) 
	{
		if (coll.gameObject.tag == "divingbell")
		{
			if (bellMove._bellfirstLiftOff == false)
			{
				_thumb1.SetActive(true);
				_thumb2.SetActive(true);
				
				menu321GoText._321TextSize = menu321GoText._321FontSize40;
				menu321GoText._321GotextStr = "Menu button pauses the game and back button exits the level.";
				menu321GoText._321Update = true;
				menu321GoText._321Fader = false;
			
				var tempVector0 = transform.position;
				// Moving the trigger to y=16 and stopping its vertical motion keeps the object
				// alive, so Update can still hide the thumbs at lift-off.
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
