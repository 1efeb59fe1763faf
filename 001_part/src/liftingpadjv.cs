/*
 * A refuelling pad that pulses green between 0.5 and 1 at full alpha. While the divingbell touches
 * it, the pad sets bellMove to "fueling", shows the buy text and tops up barFuel._fuel. When the
 * bell leaves, it sets the status back to "fine" and the text to use.
 */
using UnityEngine;

[System.Serializable]
public class liftingpadjv : MonoBehaviour {

 public int _gasSFXDelay;
 public float _colorSlide=0.01f;
 public float _greenValue;

public virtual void Start () {

}

public virtual void Update () {

	float tempfloatvar1 = renderer.material.color.a - 0.01f;
	var tempcolor7 = renderer.material.color;
	tempcolor7.a = tempfloatvar1;
	renderer.material.color = tempcolor7;
	
 _greenValue += _colorSlide;
 if (_greenValue >= 1) {_colorSlide = -_colorSlide; _greenValue = 1;}
 if (_greenValue <= .5) {_colorSlide = -_colorSlide; _greenValue = .5f;}
	
	Color green = new Color ( 0,  _greenValue,  0,  1  );
	renderer.material.color = green;

}
public virtual void OnCollisionStay2D (Collision2D coll) 
{
	if (coll.gameObject.tag == "divingbell") 
	{
		// Shrinking states set elsewhere are left alone, so contact during them neither fuels nor
		// changes status.
		if (bellMove._bellStatus == "shrinking" || bellMove._bellStatus == "unshrinking") return;
		bellMove._bellStatus = "fueling";

		menuBuyUseEggsText._BuyUsetextStr = "Buy Power-Eggs!";
		menuBuyUseEggsText._BuyUseUpdate = true;

		// Fuel is added only while below 1, so one add can overshoot. For example, 0.98 plus 0.05
		// gives 1.03, and the next contact call sets it to 1.
		if (barFuel._fuel >= 1) 
			barFuel._fuel = 1;  
		else 
		{
			barFuel._fuel += barFuel._fuelAddAmount;
			_gasSFXDelay++;
			// The delay only advances while fuel is being added, so the gas sound plays once per
			// 21 refuelling calls.
			if (_gasSFXDelay > 20) 
			{
			audio.Play();
			_gasSFXDelay = 0;
			}
		}
    	}
}
public virtual void OnCollisionExit2D (Collision2D coll)
{	
	// Only the diving bell leaving the pad sets it back to fine.
	if (coll.gameObject.tag != "divingbell" || bellMove._bellStatus == "unshrinking" || bellMove._bellStatus == "shrinking") return;
	menuBuyUseEggsText._BuyUsetextStr = "Use Power-Eggs!";
	menuBuyUseEggsText._BuyUseUpdate = true;
	
	bellMove._bellStatus = "fine";
}
public virtual void Main(){}
}
