/*
 * On level 4, starts the squib's path when something enters this trigger. It sets squibjv's static
 * flags so the next Update loads the path, makes the squib dynamic with collision and fixed
 * rotation, and moves the trigger to x = -10.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[System.Serializable]
public class squibleveltriggerjv : MonoBehaviour
{
	[System.NonSerialized] public static GameObject _squib;

	public squibleveltriggerjv ()
	{
	}

	public virtual void  Start ()
	{
		_squib = GameObject.Find ("squib");
	}

	public virtual void  Update ()
	{
	}

	public virtual void  OnTriggerEnter2D (Collider2D other)
	{
		if (main._levelCount == 4) {
			squibjv._squibGetPathFlagOn = true;
			squibjv._squibFlagOn = true;
			_squib.rigidbody2D.isKinematic = false;
			_squib.collider2D.enabled = true;
			_squib.rigidbody2D.fixedAngle = true;
			int _xdisappear = -10;
			Vector3 _newvector3;
			_newvector3 = transform.position;
			_newvector3.x = _xdisappear;
			transform.position = _newvector3;
		}
	}

	public virtual void  Main ()
	{
	}
}
