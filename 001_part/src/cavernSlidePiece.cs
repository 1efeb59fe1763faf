/*
 * Slides a piece diagonally back and forth between two x limits. It waits _delay frames at each
 * end and starts its sound as each run begins.
 */
using UnityEngine;

[System.Serializable]
public class cavernSlidePiece : MonoBehaviour 
{	
	public float		_moveX=0.005f;
	public float		_moveY=-0.00225f;
	
	public float		_X;
	public float		_Y;
	
	public float		_XUpperLimit;
	public float		_XLowerLimit;
	
	public int		_delay=400;
	public int		_holdCounter;
	
	
	public void Start()
	{
		_X=_moveX;
		_Y=_moveY;
		this.audio.Stop();
	}

	public void Update ()
	{
		// Returning while time is frozen keeps the hold counter from advancing during a pause.
		if(Time.timeScale==0)
			return;
		
		_holdCounter++;
		
		if(_holdCounter<_delay)
			return;
		
		if(_holdCounter==_delay)
			this.audio.Play();
		
		Vector3 position=this.transform.position;
		position.x+=_X;
		position.y+=_Y;
		this.transform.position=position;
		
		// At a limit the piece is clamped and both axes reverse; the counter restarts, giving
		// another 400-frame hold before the sound plays again.
		if(this.transform.position.x>_XUpperLimit)
		{
			position=this.transform.position;
			position.x=_XUpperLimit;
			this.transform.position=position;
			_X=-_moveX;
			_Y=-_moveY;
			_holdCounter=0;
		}
		
		if(this.transform.position.x<_XLowerLimit)
		{
			position=this.transform.position;
			position.x=_XLowerLimit;
			this.transform.position=position;
			_X=_moveX;
			_Y=_moveY;
			_holdCounter=0;
		}
	}
}
