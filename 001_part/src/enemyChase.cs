/*
 * Drives a chasing enemy that turns toward the object named "divingbell" and lunges at it in
 * bursts, using a string state held in _jellyState. In "seeking bell" it rotates toward the bell
 * and counts frames. When the count reaches _jellyWait, it records the bell's position as a fixed
 * target, pushes toward it, plays the bubble sound and switches to "going at bell". That state
 * keeps pushing with clamped force until within 0.3 units of the recorded point, then goes back to
 * seeking. "fading", which landingpadjv sets, lowers alpha and turns off the collider.
 */
using UnityEngine;

[System.Serializable]
public class enemyChase : MonoBehaviour 
	{
	public Transform _heart;
	private GameObject _divingBell;
	public float _jellyVelocity = .7f;
	public float _jellyVelX;
	public float _jellyVelY;
	public int _jellyWait=100;
	public int _jellyWaitCount;
	public bool _heartThrobTrue;
	public Animator _moveLegs;
	private AudioSource _audioBubble;
	private float _distX;
	private float _distY;
	private float _fromX;
	private float _fromY;
	private float _fromZ;
	private float _toX;
	private float _toY;
	private float _toZ;
	private Vector3 vectorToTarget; 
	private float angle; 
	private Quaternion q;
	private float RotateSpeed =1f;
	[System.NonSerializedAttribute()]
	public string _jellyState = "seeking bell";
	/// <summary>
	/// Resets alpha to 1, the state and the collider. The bubble sound is the first AudioSource, so
	/// cA[0] needs at least one on the object.
	/// </summary>
	public virtual void  Start (){
		Color tempcolor0 = renderer.material.color;
		tempcolor0.a = 1f;
		renderer.material.color = tempcolor0;
		
		_jellyState = "seeking bell";
		collider2D.enabled = true;
		
		_divingBell = GameObject.Find("divingbell");
		
		_moveLegs = (Animator)GetComponent(typeof(Animator));
		Component[] cA = GetComponents(typeof(AudioSource));
		_audioBubble = (AudioSource)cA[0];
	}
	
	public virtual void  Update (){
		// The pause flag freezes everything, fading included.
		if (main._pauseGame == true) return;
		
		if (_heartThrobTrue == true)
		{
			// Roughly a 1.5% chance per frame of a heart.
			if (Random.value < 0.0151f) heartThrob();
		}
		
		if (_jellyState == "fading")
		{
			Color tempcolor1 = renderer.material.color;
			// Alpha drops 0.01 per frame, so a fully opaque enemy reaches zero after 100 frames.
			tempcolor1.a = (renderer.material.color.a - 0.01f);
			renderer.material.color = tempcolor1;
			collider2D.enabled = false;
		}
		
		if (_jellyState == "seeking bell")
		{
			_moveLegs.SetBool("movelegs", false);
			
			vectorToTarget = _divingBell.transform.position - transform.position; 
			// Atan2 gives the angle from the +x axis: a bell straight above yields 90°. Slerp by
			// deltaTime turns gradually toward it instead of snapping.
			angle = Mathf.Atan2(vectorToTarget.y, vectorToTarget.x) * Mathf.Rad2Deg; 
			q = Quaternion.AngleAxis(angle, Vector3.forward); 
			transform.rotation = Quaternion.Slerp(transform.rotation, q, Time.deltaTime * RotateSpeed);
			
			_jellyWaitCount += 1;
			// A 0.1% chance per frame sets the counter to _jellyWait so the lunge fires early.
			// Since the counter rises by 1 from 0, the == check is still reached exactly.
			if (Random.value < 0.001f) _jellyWaitCount = _jellyWait;
			
		if (_jellyWaitCount == _jellyWait)
		{
			_jellyWaitCount = 0;
			
			_fromX = transform.position.x;
			_fromY = transform.position.y;
			_fromZ = transform.position.z;
			_toX = _divingBell.transform.position.x;
			_toY = _divingBell.transform.position.y;
			_toZ = _divingBell.transform.position.z;
			
			// The distance is target minus start. Jelly at (0,0) and bell at (2,-1) with velocity
			// 0.7 gives a force of (1.4,-0.7).
			_distX = -(_fromX - _toX);
			_distY = -(_fromY - _toY);
			
			_jellyVelX = _distX * _jellyVelocity;
			_jellyVelY = _distY * _jellyVelocity;
			
			rigidbody2D.AddForce(new Vector2(_jellyVelX, _jellyVelY));
			
			_jellyState = "going at bell";
			_audioBubble.Play();
		}
		}
					
		if (_jellyState == "going at bell")
		{
			_moveLegs.SetBool("movelegs", true);
			
			// Measured against the recorded target (_toX,_toY), not the bell's current position.
			var _jellyDistLeft = Vector2.Distance(new Vector2(transform.position.x, transform.position.y), new Vector2(_toX, _toY));
			
			vectorToTarget = _divingBell.transform.position - transform.position; 
			angle = Mathf.Atan2(vectorToTarget.y, vectorToTarget.x) * Mathf.Rad2Deg; 
			q = Quaternion.AngleAxis(angle, Vector3.forward); 
			transform.rotation = Quaternion.Slerp(transform.rotation, q, Time.deltaTime * RotateSpeed);
			
		if (_jellyDistLeft > 0.3)
		{
			_fromX = transform.position.x;
			_fromY = transform.position.y;
			_fromZ = 0;

			_distX = -(_fromX - _toX);
			_distY = -(_fromY - _toY);
			
			_jellyVelX = _distX * _jellyVelocity;
			_jellyVelY = _distY * _jellyVelocity;	
			
			// Each component is clamped to ±0.6. A 2-unit x gap gives 1.4, which is cut to 0.6.
			if (_jellyVelY > 0.6) _jellyVelY = 0.6f;
			if (_jellyVelY < -0.6) _jellyVelY = -0.6f;
			if (_jellyVelX > 0.6) _jellyVelX = 0.6f;
			if (_jellyVelX < -0.6) _jellyVelX = -0.6f;

			rigidbody2D.AddForce(new Vector2(_jellyVelX, _jellyVelY));
		}
		else 
		{
			// The counter was reset at the lunge, so the next lunge waits another _jellyWait
			// frames unless the random shortcut fires.
			_jellyState = "seeking bell";
		}
		}
	}
	
	/// <summary>
	/// Plays the object's default AudioSource and spawns _heart at the enemy's x,y with z set to 0.
	/// </summary>
	public virtual void  heartThrob (){
		audio.Play();
		Instantiate(_heart, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
	}
	public virtual void Main(){}
}
