/*
 * Sets the camera's orthographic size and position each frame from shared static fields. At the
 * bell size the camera sits halfway between the origin and the diving bell, and at the full-screen
 * size it sits at the origin. While _camShake is set, the size is bumped up and down each frame
 * instead of being assigned.
 */
using UnityEngine;

[System.Serializable]
public class camerajv : MonoBehaviour 
{
	static public GameObject _divingBell;
	
	static public float	_camFullScreenSize=5.599999f;
	static public float	_camBellSize=3;
	static public float	_camSize=_camFullScreenSize;
	
	
	public float _camShiftX=0;
	public float _camShiftY=0;
	
	static public bool	_camShake=false;
	private float _shakeToggle=0.08f;//sets size of bump/shake
	
	public void Start()
	{
		_divingBell		=GameObject.Find("divingbell");
		_camShake		=false;
	}
	
	public void Update()
	{
		
		if(_camSize==_camBellSize)
		{
			// Halving places the camera midway; with the bell at (4, 2), the camera goes to (2,
			// 1).
			_camShiftX		=bellMove._divingBell.transform.position.x/2;
			_camShiftY		=bellMove._divingBell.transform.position.y/2;
			Vector3 position	= this.transform.position;
			position.x	= _camShiftX;
			position.y	= _camShiftY;
			this.transform.position	= position;
		}
		if(_camSize==_camFullScreenSize)
		{
			_camShiftX		=0;
			_camShiftY		=0;
			Vector3 position	= this.transform.position;
			position.x	= _camShiftX;
			position.y	= _camShiftY;
			this.transform.position	= position;
		}
		
		
		// A size equal to neither constant leaves the position where it was.
		if(_camShake==false)
			this.camera.orthographicSize=_camSize;
		
		if(_camShake==true)
		{
			// Flipping the sign every frame swings the size between its value and 0.08 above it.
			_shakeToggle=-_shakeToggle;
			this.camera.orthographicSize+=_shakeToggle;
		}
	}
}
