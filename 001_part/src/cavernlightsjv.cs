/*
 * Makes a light flicker by moving its alpha between 0 and 0.95 at a random rate of up to 0.01 per
 * frame. At each bound the direction reverses and a new rate is picked.
 */
using UnityEngine;

[System.Serializable]
public class cavernlightsjv : MonoBehaviour 
{	
	private float _fader=0.005f;

	public void Start()
	{
		Vector3 position=this.transform.position;
		position.x=0;
		position.y=0;
		this.transform.position=position;
	}
	
	public void Update()
	{
		Color color;

		if(this.renderer.material.color.a<0)
		{
			color=this.renderer.material.color;
			color.a=0;
			this.renderer.material.color=color;
			// At a rate of 0.005, one full sweep from 0 to 0.95 takes 190 frames.
			_fader=0.01f*Mathf.Abs(Random.value);
		}
			
		if(this.renderer.material.color.a>0.95f)
		{
			color=this.renderer.material.color;
			color.a=0.95f;
			this.renderer.material.color=color;
			_fader=-(0.01f*Mathf.Abs(Random.value));
		}
			
		color=this.renderer.material.color;
		color.a+=_fader;
		this.renderer.material.color=color;
	}
}
