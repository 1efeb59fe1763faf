/*
 * Bobs the object: for the first 20 frames of each cycle it moves down 0.01 a frame, 0.2 in all.
 * It then holds until frame 50, when it snaps back to the y recorded in Start and the count
 * restarts.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[System.Serializable]
public class thumbdown : MonoBehaviour
{
	private float _yStart;
	private int _yCount;

	public thumbdown ()
	{
	}

	public virtual void  Start ()
	{
		_yStart = transform.position.y;
		_yCount = 0;
	}

	public virtual void  Update ()
	{
		_yCount++;
		if (_yCount <= 20) {
			float _ynew = 0;
			Vector3 _newvector3;
			_ynew = transform.position.y - 0.01f;
			_newvector3 = transform.position;
			_newvector3.y = _ynew;
			transform.position = _newvector3;
		}
		if (_yCount == 50) {
			Vector3 _newvector3b;
			float _ystart = 0;
			_ystart = _yStart;
			_newvector3b = transform.position;
			_newvector3b.y = _ystart;
			transform.position = _newvector3b;
			_yCount = 0;
		}
	}

	public virtual void  Main ()
	{
	}
}
