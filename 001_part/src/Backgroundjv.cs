/*
 * Each frame, moves this object to half the main camera's x and y position, so it follows the
 * camera at half speed; z is left unchanged.
 */
using UnityEngine;

[System.Serializable]
public class backgroundjv : MonoBehaviour
{
	[System.NonSerialized]
	static public GameObject _mainCamera;
	
	public virtual void Start ()
	{
		// The field is static, so every instance shares whichever object was found last.
		_mainCamera = GameObject.Find("mainCamera");
	}
	
	public virtual void Update ()
	{
		var _position = _mainCamera.transform.position.x /2;
		Vector3 _pos = transform.position;
		_pos.x = _position;
		transform.position = _pos;

		var _position1 = _mainCamera.transform.position.y /2;
		Vector3 _pos1 = transform.position;
		_pos1.y = _position1;
		transform.position = _pos1;

	}

	public virtual void Main ()
	{
	}
}
