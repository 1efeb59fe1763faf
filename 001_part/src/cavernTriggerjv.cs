/*
 * Something entering the trigger starts a camera shake and a frame count. At 40 frames the
 * collider is disabled, the shake stops, and on the next frame the rigidbody turns dynamic so the
 * rock falls.
 */
using UnityEngine;

[System.Serializable]
public class cavernTriggerjv : MonoBehaviour 
{
	private int		_ScreenQuakeCounter;
	
	private bool		_rockFalls;
	
	public void Start()
	{
	}
	
	public void Update ()
	{
		if(_rockFalls==true)
		{
			// Runs one frame after the count ends, because the flag is only set inside the block
			// below.
			rigidbody2D.isKinematic=false;
			_rockFalls=false;
		}
		
		if(_ScreenQuakeCounter>0)
		{
			_ScreenQuakeCounter++;
			
			
			if(_ScreenQuakeCounter==40)
			{
				collider2D.enabled=false;
				_rockFalls=true;
				camerajv._camShake=false;
				_ScreenQuakeCounter=0;
			}
		}
	}
	

	public void OnTriggerLeave2D (Collider2D other)
	{
	}
	
	public void OnTriggerEnter2D (Collider2D other)
	{
		_ScreenQuakeCounter++;
		camerajv._camShake=true;		
	}
}
