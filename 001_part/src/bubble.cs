/*
 * Destroys a bubble once it rises above y 7 and lowers the shared live-bubble count that
 * bubbleObjectScript uses as a cap.
 */
using UnityEngine;

[System.Serializable]
public class bubble : MonoBehaviour 
{
	private float	_SFXVolume=0.65f;
	
	public bool		_RandomX=false;
	
	public void Start()
	{
	}
	
	public void Update()
	{
		if(this.transform.position.y>7)
		{
			bubbleObjectScript._bubbleAmount--;
			Destroy(this.gameObject);
		}
	}
}
