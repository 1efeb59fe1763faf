/*
 * Fades out and destroys the chain once the static open flag is set, which eggfloat does for a key
 * egg. Setting the flag plays the sound and starts the fade, and the fade ends with an "unlocked"
 * message.
 */
using UnityEngine;

[System.Serializable]
public class chain : MonoBehaviour 
{
	static public bool	open=false;
		
	public void Start()
	{
	}
	
	public void Update ()
	{
		Color color;

		if(open==true)
		{
			open=false;
			this.audio.volume=1f;
			this.audio.Play();
			color=this.renderer.material.color;
			color.a=0.99f;
			this.renderer.material.color=color;
		}			
		
		// Any alpha other than exactly 1 counts as fading, so starting from 0.99 the chain is gone
		// after about 99 frames.
		if(this.renderer.material.color.a!=1)
		{
			color=this.renderer.material.color;
			color.a-=0.01f;
			this.renderer.material.color=color;
			if(this.renderer.material.color.a<=0)
			{
				menu321GoText._321TextSize=menu321GoText._321FontSize40;
				menu321GoText._321GotextStr="Chain Unlocked!";
				menu321GoText._321Update=true;
				menu321GoText._321Fader=true;
				
				Destroy(this.gameObject);
			}
		}
	}
}
