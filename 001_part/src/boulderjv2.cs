/*
 * Drives a boulder's impact sound, respawn and fade-out. The collision callbacks only set a target
 * volume in _SFXVolume and a contact-frame count in _SFXstay. Update then steps the real audio
 * volume toward that target once per frame. Update also returns the boulder to its start point
 * when it drops below the screen, and fades a resting boulder before sending it down to respawn.
 */
using UnityEngine;

[System.Serializable]
public class boulderjv2 : MonoBehaviour 
{
	private int _SFXstay;
	
	private float 	_SFXVolume=0.75f;
	private float 	_boulderStartX;
	private float 	_boulderStartY;
	public bool		_boulderFades=true;
	public bool		_RandomX=false;
	
	public void Start()
	{
		_boulderStartY=this.transform.position.y;
		_boulderStartX=this.transform.position.x;
	}

	public void OnCollisionEnter2D (Collision2D coll)
	{
		// Sound only plays for hits inside x -3.3 to 3.3 with a relative speed above 0.2, and a
		// hit faster than 2 starts at full volume instead of 0.75.
		if(this.transform.position.x>-3.3f && this.transform.position.x<3.3f && coll.relativeVelocity.magnitude>0.2f)
		{
			if(this.audio.isPlaying==false)
			{
				this.audio.Play();
				_SFXVolume = 0.75f;
				this.audio.volume=_SFXVolume;
			}
			else
			{
				_SFXVolume = 0.75f;
				this.audio.volume=_SFXVolume;
			}
			if(coll.relativeVelocity.magnitude>2)
				this.audio.volume=1;
			
		}
	}
	
	public void OnCollisionStay2D (Collision2D coll)
	{
		// Counts the frames spent in contact; once the clip has stopped, the count returns to zero
		// so Update drops the target volume.
		_SFXstay++;

		if(this.audio.isPlaying==true)
			_SFXVolume = 0;
		else
			_SFXstay = 0;
	}
	
	public void OnCollisionExit2D (Collision2D coll)
	{
		_SFXstay = 0;
		_SFXVolume = 3;
	}
	
	public void Update ()
	{

		// With no ongoing contact the target becomes zero, so the volume falls 0.01 per frame;
		// from 0.75 that takes 75 frames, while rising runs at half that rate.
		if(_SFXstay==0)
			_SFXVolume=0;
					
		if(this.audio.volume>_SFXVolume)
			this.audio.volume=this.audio.volume-0.01f;
			
		if(this.audio.volume<_SFXVolume)
		{
			this.audio.volume=this.audio.volume+0.005f;
		}

		// Below y -6.5 the boulder goes back to its start; with _RandomX the new x in -2..2 is
		// picked after this move, so it applies on the next respawn.
		if(this.transform.position.y<-6.5f)
		{
			Vector3 position=this.transform.position;
			position.x=_boulderStartX;
			position.y=_boulderStartY;
			this.transform.position=position;
			if(_RandomX==true)
				_boulderStartX=Random.Range(-2f,2f);
		}

	
		// Alpha drops 0.025 per frame while the boulder is fully stopped, so from 1 it is gone in
		// 40 frames; then the boulder is moved down to the respawn height and made opaque again.
		if(this.rigidbody2D.velocity.x==0&&this.rigidbody2D.velocity.y==0&&_boulderFades==true)
		{
			Color color=this.renderer.material.color;
			color.a=color.a-0.025f;
			this.renderer.material.color=color;
			if(this.renderer.material.color.a<=0)
			{
				Vector3 position=this.transform.position;
				position.y=-6.5f;
				this.transform.position=position;
				color=this.renderer.material.color;
				color.a=1;
				this.renderer.material.color=color;
			}
		}
	}
		
}
