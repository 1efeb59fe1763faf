/*
 * Moves the squib object along a per-level list of waypoints, pushing its Rigidbody2D toward each
 * target with a force proportional to the remaining offset. It also turns the object two degrees a
 * frame toward each segment's angle. Start works out the level number and arms movement, except on
 * level 4, where squibleveltriggerjv sets the static flags when its trigger is entered. Update
 * loads the level's path once, then steers toward the current target until the body is within 0.25
 * of it on both axes, and moves to the next segment. A waypoint state of 1 plays the sound and
 * hands the waypoint's position to eggPointsjv, and 99 ends the path and destroys the object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[System.Serializable]
public class squibjv : MonoBehaviour
{
	/// <summary>
	/// Index of the current segment's start waypoint in _squibPath; each segment change adds 4.
	/// </summary>
	private int _squibPathOffset;
	public float _squibVelocity;
	private float _squibVelX;
	private float _squibVelY;
	private float _squibFromX;
	private float _squibFromY;
	private float _squibFromZ;
	private float _squibToX;
	private float _squibToY;
	private float _squibToZ;
	/// <summary>
	/// State of the waypoint being approached: 0 and 2 pick animator states near arrival, 1 scores
	/// on arrival, 99 ends the path.
	/// </summary>
	private float _squibState;
	/// <summary>
	/// Static so squibleveltriggerjv can start motion on level 4; setting _squibGetPathFlagOn makes
	/// the next Update reload the path and snap to its first point.
	/// </summary>
	[System.NonSerialized] public static bool _squibFlagOn;
	[System.NonSerialized] public static bool _squibGetPathFlagOn;
	/// <summary>
	/// Flat list of waypoints, four floats each: x, y, an angle in degrees and a state; each list's
	/// last waypoint has state 99.
	/// </summary>
	private float[] _squibPath;
	private bool _squibSetNewPathAngleFlagOn;
	private float _squibPathAngle;
	[System.NonSerialized] public static GameObject _squib;
	[System.NonSerialized] public static GameObject _squibleveltrigger;
	public Animator _squibAnim;

	public squibjv ()
	{
		_squibVelocity = 0.25f;
		_squibSetNewPathAngleFlagOn = true;
	}

	public virtual void  Start ()
	{
		_squibFlagOn = false;
		// The body stays kinematic with collision off until a level starts it; on level 4 it stays
		// that way until the trigger fires.
		_squib.rigidbody2D.isKinematic = true;
		_squib.collider2D.enabled = false;
		_squib.rigidbody2D.fixedAngle = false;
		string levelStr = null;
		int _levelInt;
		int _myEmptyVar = 0;
		Vector3 _newvector3;
		float _thisScaleZ = 0;
		_newvector3 = _squib.transform.localScale;
		_newvector3.z = _thisScaleZ = _myEmptyVar;
		_squib.transform.localScale = _newvector3;
		// Falls back to the constructor's 0.25 if the serialized value is 0, since 0 would make
		// every force zero.
		if (_squibVelocity == 0) {
			_squibVelocity = 0.25f;
		}
		// The level number comes from characters 6 and 7 of the scene name, so the name needs at
		// least 8 characters; "12" there parses to 12.
		if (main._levelCount == 0 && Application.loadedLevelName != "HelpScreen") {
			main._levelName = Application.loadedLevelName;
			levelStr = main._levelName.Substring (6, 2);
			_levelInt = UnityBuiltins.parseInt (levelStr);
			main._levelCount = _levelInt;
		}
		if (main._levelCount != 4) {
			_squibGetPathFlagOn = true;
			_squibFlagOn = true;
			_squib.rigidbody2D.isKinematic = false;
		}
	}

	public virtual void  OnCollisionEnter2D (Collision2D coll)
	{
		if (main._levelCount == 4) {
			collider2D.enabled = false;
		}
	}

	public virtual void  Update ()
	{
		bool _true = true;
		if (!_squibFlagOn || main._pauseGame == _true) {
			return;
		}
		float squibObjDistance;
		float _squibVelocityX;
		float _squibVelocityY;
		// Runs once per start: picks the current level's path and snaps the object to its first x
		// and y. A level outside 1 to 16 leaves _squibPath unchanged.
		if (_squibGetPathFlagOn == _true) {
			_squibGetPathFlagOn = false;
			_squibSetNewPathAngleFlagOn = true;
			if (main._levelCount == 1) {
				_squibPath = new float[] {1.0f, 3f, 150f, 0f, -1.2f, -0.3f, 160f, 0f, -2f, -2.5f, 340f, 1f, -1.5f, -1f, 270f, 0f, 2.4f, -1.3f, 340f, 1f, 1f, -1.3f, 140f, 2f, -0.4f, -4f, 190f, 1f, 0.5f, -7f, 0f, (float)99};
			}
			if (main._levelCount == 2) {
				_squibPath = new float[] {-1.3f, 0f, 150.0f, 0f, -1.7f, -2f, 180f, 1f, -1.6f, -0.4f, 270f, 0f, 0.4f, -1f, 190f, 0f, 1.8f, -3.3f, 90f, 1f, 1.1f, -2f, 130f, 0f, -1.9f, -7f, 130f, (float)99};
			}
			if (main._levelCount == 3) {
				_squibPath = new float[] {2.3f, -2.7f, 0f, 0f, 5f, -3f, 30f, (float)99};
			}
			if (main._levelCount == 4) {
				_squibPath = new float[] {4f, 3.9f, 178f, 0f, 2.7f, 3.75f, 0f, 2f, 5f, 4f, 0f, (float)99};
			}
			if (main._levelCount == 5) {
				_squibPath = new float[] {0f, -7f, 0f, 0f, 0f, -7f, 0f, (float)99};
			}
			if (main._levelCount == 6) {
				_squibPath = new float[] {1.9f, -2.3f, 75f, 0f, 6f, -5f, 0f, (float)99};
			}
			if (main._levelCount == 7) {
				_squibPath = new float[] {1.02f, 2.53f, 315f, 0f, 0.72f, 3.35f, 340f, 0f, 3f, 6.55f, 0f, (float)99};
			}
			if (main._levelCount == 8) {
				_squibPath = new float[] {-1.4f, -1.9f, 0f, 0f, 1.35f, 0.1f, 75f, 2f, -1f, 2.39f, 0f, 0f, -1.35f, 11.55f, 0f, (float)99};
			}
			if (main._levelCount == 9) {
				_squibPath = new float[] {0f, -7f, 0f, 0f, 0f, -7f, 0f, (float)99};
			}
			if (main._levelCount == 10) {
				_squibPath = new float[] {0f, -7f, 0f, 0f, 0f, -7f, 0f, (float)99};
			}
			if (main._levelCount == 11) {
				_squibPath = new float[] {0f, -7f, 0f, 0f, 0f, -7f, 0f, (float)99};
			}
			if (main._levelCount == 12) {
				_squibPath = new float[] {0f, -7f, 0f, 0f, 0f, -7f, 0f, (float)99};
			}
			if (main._levelCount == 13) {
				_squibPath = new float[] {0f, -7f, 0f, 0f, 0f, -7f, 0f, (float)99};
			}
			if (main._levelCount == 14) {
				_squibPath = new float[] {0f, -7f, 0f, 0f, 0f, -7f, 0f, (float)99};
			}
			if (main._levelCount == 15) {
				_squibPath = new float[] {0f, -7f, 0f, 0f, 0f, -7f, 0f, (float)99};
			}
			if (main._levelCount == 16) {
				_squibPath = new float[] {0f, -7f, 0f, 0f, 0f, -7f, 0f, (float)99};
			}
			_squibPathOffset = 0;
			Vector3 _newvector3b;
			float _xstart = 0;
			_xstart = _squibPath [0];
			_newvector3b = transform.position;
			_newvector3b.x = _xstart;
			transform.position = _newvector3b;
			Vector3 _newvector3c;
			float _ystart = 0;
			_ystart = _squibPath [1];
			_newvector3c = transform.position;
			_newvector3c.y = _ystart;
			transform.position = _newvector3c;
		}
		if (_squibSetNewPathAngleFlagOn == _true) {
			// Reads the start waypoint, steps the offset by 4 and reads the next waypoint as the
			// target, whose state replaces the start's. On level 3 this gives from (2.3, -2.7) to
			// (5, -3) with state 99, so the force is (2.7, -0.3) * 0.25 = (0.675, -0.075). No
			// force is applied on the frame that sets up a segment.
			_squibFromX = _squibPath [_squibPathOffset];
			_squibFromY = _squibPath [_squibPathOffset + 1];
			_squibFromZ = _squibPath [_squibPathOffset + 2];
			_squibState = _squibPath [_squibPathOffset + 3];
			_squibPathOffset += 4;
			_squibToX = _squibPath [_squibPathOffset];
			_squibToY = _squibPath [_squibPathOffset + 1];
			_squibToZ = _squibPath [_squibPathOffset + 2];
			_squibState = _squibPath [_squibPathOffset + 3];
			_squibVelocityX = -(_squibFromX - _squibToX);
			_squibVelocityY = -(_squibFromY - _squibToY);
			_squibVelX = _squibVelocityX * _squibVelocity;
			_squibVelY = _squibVelocityY * _squibVelocity;
			_squibSetNewPathAngleFlagOn = false;
		} else {
			squibObjDistance = Vector2.Distance (new Vector2 (transform.position.x, transform.position.y), new Vector2 (_squibToX, _squibToY));
			// Steers toward the start waypoint's angle, not the target's, changing the z rotation
			// by 2 degrees per frame.
			if (transform.localEulerAngles.z < _squibFromZ) {
				Vector3 _newvector3d;
				float _newAngle1 = 0;
				_newAngle1 = transform.localEulerAngles.z + 2;
				_newvector3d = transform.localEulerAngles;
				_newvector3d.z = _newAngle1;
				transform.localEulerAngles = _newvector3d;
			}
			if (transform.localEulerAngles.z > _squibFromZ) {
				Vector3 _newvector3e;
				float _newAngle2 = 0;
				_newAngle2 = transform.localEulerAngles.z - 2;
				_newvector3e = transform.localEulerAngles;
				_newvector3e.z = _newAngle2;
				transform.localEulerAngles = _newvector3e;
			}
			// Beyond 0.5 units the force is recomputed from the current position every frame, so
			// it shrinks as the body nears the target.
			if (squibObjDistance > 0.5f) {
				_squibAnim.SetInteger ("squibstate", 1);
				_squibFromX = transform.position.x;
				_squibFromY = transform.position.y;
				_squibVelocityX = -(_squibFromX - _squibToX);
				_squibVelocityY = -(_squibFromY - _squibToY);
				_squibVelX = _squibVelocityX * _squibVelocity;
				_squibVelY = _squibVelocityY * _squibVelocity;
				GetComponent<Rigidbody2D>().AddForce (new Vector2 (_squibVelX, _squibVelY));
			} else {
				if (_squibState == 0) {
					_squibAnim.SetInteger ("squibstate", 0);
				} else if (_squibState == 2) {
					_squibAnim.SetInteger ("squibstate", 2);
				}
				// Arrival needs both axes within 0.25. Inside the 0.5 radius no force is added, so
				// the body only coasts.
				if (Mathf.Abs (transform.position.x - _squibToX) < 0.25f) {
					if (Mathf.Abs (transform.position.y - _squibToY) < 0.25f) {
						if (_squibState == 1) {
							audio.Play ();
							eggPointsjv._eggX = _squibToX;
							eggPointsjv._eggY = _squibToY;
							main._eggPointsSquibFlagOn = true;
						}
						// Any state but 99 starts the next segment on the following frame; 99
						// stops motion and destroys this object.
						if (_squibState != 99) {
							_squibSetNewPathAngleFlagOn = true;
						} else {
							_squibFlagOn = false;
							GameObject.Destroy (gameObject);
						}
					}
				}
			}
		}
	}

	public virtual void  Main ()
	{
		// The engine calls Main before Start, so these finds run first. Start and
		// Update depend on _squib and _squibAnim being set.
		_squibAnim = (Animator)GetComponent (typeof(Animator));
		_squib = GameObject.Find ("squib");
		_squibleveltrigger = GameObject.Find ("squibleveltrigger");
	}
}
