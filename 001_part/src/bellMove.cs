/*
 * Drives the player's diving bell. Start caches scene objects and five AudioSources by component
 * order, then resets the static flags, counters and egg tallies that other scripts read and write.
 * Each frame, Update reads keyboard axes and touches and applies side and upward forces while fuel
 * lasts. It also runs the shrink, unshrink and reset states held in _bellStatus, eases the tilt
 * back to upright, and adds damage out of bounds until the bell explodes. The collision and
 * trigger callbacks add damage or, when the matching power flag is set, show the halo instead;
 * resting level and still on a landing pad counts frames toward finishing the level, awarding
 * stars and gold, saving progress and loading the next scene.
 */
using UnityEngine;

[System.Serializable]
public class bellMove : MonoBehaviour
{
	
	//gameobjects
	[System.NonSerialized]
	public static GameObject _divingbellstatic_0;
	[System.NonSerialized]
	public static GameObject _divingbellstatic_1;
	[System.NonSerialized]
	public static GameObject _divingbellstatic_2;
	[System.NonSerialized]
	public static GameObject _divingbellstatic_3;
	/// <summary>
	/// Static, like most members here, so other scripts share the one bell's objects and state
	/// without holding a reference to this component.
	/// </summary>
	[System.NonSerialized]
	public static GameObject _divingBell;
	
	//animator
	public Animator _horDir;
	/// <summary>
	/// Start overwrites all three with the first Animator on this object, so the direction
	/// parameters and the explode flag all go to that one controller.
	/// </summary>
	public Animator _verDir;
	public Animator _explode; 
	
	//gameobjects
	[System.NonSerialized]
	public static GameObject _thrustParticlesDown;
	[System.NonSerialized]
	public static GameObject _thrustParticlesSide;
	[System.NonSerialized]
	public static GameObject _menuImageStars1;
	[System.NonSerialized]
	public static GameObject _menuImageStars2;
	[System.NonSerialized]
	public static GameObject _menuImageStars3;
	[System.NonSerialized]
	public static GameObject _menuImageStars4;
	[System.NonSerialized]
	public static GameObject _menuImageStars5;
	[System.NonSerialized]
	public static GameObject _halo2;
	
	//bool to activate scripts
	[System.NonSerialized]
	public static bool _divingbellFlagOn = false;
	/// <summary>
	/// Stays false until the first upward thrust; while false, any side input makes Update return
	/// before applying force. Start and an explosion set it back to false.
	/// </summary>
	[System.NonSerialized]
	public static bool _bellfirstLiftOff = false;
	[System.NonSerialized]
	public static bool _bellShrink = false;
	/// <summary>
	/// _bellLava, _bellForce and _bellPower are false after Start; when one is true, the matching
	/// lava, collision or grass contact shows the halo instead of costing damage or thrust.
	/// </summary>
	[System.NonSerialized]
	public static bool _bellLava = false;
	[System.NonSerialized]
	public static bool _bellForce = false;
	[System.NonSerialized]
	public static bool _bellPower = false;
	[System.NonSerialized]
	public static bool _bellBlast = false;
	/// <summary>
	/// Set by any contact with a boulder, artifact, plank or cavern, shielded or not; only while it
	/// stays false is a four-star landing raised to five.
	/// </summary>
	[System.NonSerialized]
	public static bool _bellFirstHit = false;
	/// <summary>
	/// Counts OnCollisionStay2D steps with the bell level and still on a landing pad: 1 marks it
	/// landed, 25 gives the rewards, 110 or more loads the next scene.
	/// </summary>
	public int _bellLandedCounter = 0;
	
	//movement variables
	private float _thrust = 0.0545f;
	/// <summary>
	/// Upward and side force magnitudes; grass or swirl contact without power lowers them, and
	/// OnTriggerExit2D or a powered contact restores these values.
	/// </summary>
	private float _sideThrust = 0.015f;
	/// <summary>
	/// Each frame the tilt is multiplied by this, so 10 degrees becomes 9.7, then about 9.41.
	/// </summary>
	private float _rotationDecay = 0.97f;
	
	/// <summary>
	/// Integer pixel thresholds computed once when the class is first initialised: on a 1080 by
	/// 1920 screen _screenMiddle is 540 and _screenBottom is 1920/8 = 240, and touches at or below
	/// that height do not steer.
	/// </summary>
	[System.NonSerialized]
	public static int _screenMiddle = Screen.width/2; 
	[System.NonSerialized]
	public static int _screenBottom = Screen.height/8*1;
	/// <summary>
	/// Bell speed, refreshed by each Update that gets past the early returns, and used to scale
	/// crash damage and crash volume.
	/// </summary>
	[System.NonSerialized]
	public static float _bellVelocity = 0.0f;
	/// <summary>
	/// States Update reacts to: shrinking, unshrinking, reset, and dead or landed, which end the
	/// frame early; fine and waiting let flight run.
	/// </summary>
	[System.NonSerialized]
	public static string _bellStatus = "fine";
	
	//sfx
	private float _bellMotorSFXMaxVolume = 0.6f;
	/// <summary>
	/// Caps applied while the motors ramp up; the main motor's pitch is set to its cap only in
	/// frames where its volume passes 0.6.
	/// </summary>
	private float _bellMotorSFXMaxPitch = 0.7f;
	private float _bellSideMotorSFXMaxPitch = 1;
	/// <summary>
	/// Filled in Start from the AudioSources on this object in component order.
	/// </summary>
	private AudioSource _audioCrash1;
	private AudioSource _audioCrash2;
	private AudioSource _audioSonic;
	[System.NonSerialized]
	public static AudioSource _audioBellMotor;
	[System.NonSerialized]
	public static AudioSource _audioBellSideMotor;
	
	//////////////////////START - EVENT ONCE///////////////////////////////
	public virtual void Start ()
	{
		//gameobjects	
		_divingBell = GameObject.Find("divingbell");
		// GameObject.Find returns only active objects, so every named object must be active when
		// Start runs; the star images are found first and hidden afterwards.
		_divingbellstatic_0 = GameObject.Find("divingbellstatic_0");
		_divingbellstatic_1 = GameObject.Find("divingbellstatic_1");
		_divingbellstatic_2 = GameObject.Find("divingbellstatic_2");
		_divingbellstatic_3 = GameObject.Find("divingbellstatic_3");
		_halo2 = GameObject.Find("halo");
		
		//ver hor animator
		_horDir = GetComponent(typeof(Animator)) as Animator;
		_verDir = GetComponent(typeof(Animator)) as Animator;
		_explode = GetComponent(typeof(Animator)) as Animator;
		
		//particles
		_thrustParticlesDown = GameObject.Find("thrustParticlesDownObj");
		_thrustParticlesSide = GameObject.Find("thrustParticlesSideObj");
		
		//stars obj
		_menuImageStars1 = GameObject.Find("menuImageStars1");
		_menuImageStars2 = GameObject.Find("menuImageStars2");
		_menuImageStars3 = GameObject.Find("menuImageStars3");
		_menuImageStars4 = GameObject.Find("menuImageStars4");
		_menuImageStars5 = GameObject.Find("menuImageStars5");
		_menuImageStars1.SetActive(false);
		_menuImageStars2.SetActive(false);
		_menuImageStars3.SetActive(false);
		_menuImageStars4.SetActive(false);
		_menuImageStars5.SetActive(false);
		
		//sfx
		Component[] audioSourceComponents = GetComponents(typeof(AudioSource));
		_audioBellMotor = audioSourceComponents[0] as AudioSource;
		_audioBellSideMotor = audioSourceComponents[1] as AudioSource;
		_audioCrash1 = audioSourceComponents[2] as AudioSource;
		_audioCrash2 = audioSourceComponents[3] as AudioSource;
		_audioSonic = audioSourceComponents[4] as AudioSource;
		_divingBell.GetComponent<Collider2D>().enabled = true;	
		_divingBell.rigidbody2D.isKinematic = false; //freeze during newitem selection mode
		
		//set rotation
		var eulerAngles = _divingBell.transform.localEulerAngles;   
		// Starting level matters because the landing check only accepts angles within about one
		// degree of zero.
		eulerAngles.z = 0; //clone rotation start
		_divingBell.transform.localEulerAngles = eulerAngles;

		//sfx
		_audioBellMotor.volume = 0;
		// Both motor loops play from the start at zero volume; Update fades them in and out by
		// volume rather than stopping them.
		_audioBellMotor.Play();
		_audioBellSideMotor.volume = 0;
		_audioBellSideMotor.Play();
		
		//asset bool on
		_bellShrink = false;
		// waiting is not one of the states Update tests, so flight runs normally until the first
		// lift off sets fine.
		_bellStatus = "waiting"; //clone as 1ST firstLiftOFF
		_bellForce = false;
		_bellLava = false;
		_bellPower = false;
		
		//asset bool off
		_bellfirstLiftOff = false; 
		_bellFirstHit = false;	
		_bellLandedCounter = 0; //clone as 1ST firstLiftOFF
		
		//draw order diving droplet
		GetComponent<Renderer>().sortingLayerName = "bell";
		
		//eggs
		menuEggBlastCounter._eggBlastCounter = 0;
		// Egg tallies on the menu counters start at zero on each scene load; the first landed
		// frame clears them again.
		menuEggLavaCounter._eggLavaCounter = 0;
		menuEggShrinkCounter._eggShrinkCounter = 0;
		menuEggForceCounter._eggForceCounter = 0;
		menuEggPowerCounter._eggPowerCounter = 0;
		
		//haloUpdate
		main._haloUpdate = false;
	}
	
	//////////////////////UPDATE - EVERY DEVICE FRAME///////////////////////////////
	public virtual void Update ()
	{
		//pause
		//clone
		bool _continue = true;
		// Returns for the whole frame when main._pauseGame is true, so no forces, decay or damage
		// apply while paused.
		if (main._pauseGame == _continue)
		{return;}
		//end
		
		//////////////////INPUT CONTROLS
		//clone
		var _iX = 0;
		// Touch inputs in the same -1/0/1 form the axes give, so each control branch tests both
		// axis and touch.
		var _iY = 0;
		//end
		
		var _x = Input.GetAxis("Horizontal");	    

		var _y = Input.GetAxis("Vertical"); 
		float _dx;
		float _dy;
		_dx = 0;
		_dy = 0;
		Vector3 eulerAngles;
		
		float _playerAngle = transform.localEulerAngles.z; //to compare character angle relevant to forces active
		
		//mobile divingbell
		if(Input.touchCount == 1)
		{		
			// One touch above the bottom strip steers: left of the middle gives -1, right gives 1,
			// exactly on the middle gives nothing. Two touches fire the main motor instead, and
			// three or more do nothing.
			Vector2 _touchPosition0 = Input.GetTouch (0).position;   
			
			if(_touchPosition0.y > _screenBottom)
			{
			
			if(_touchPosition0.x < _screenMiddle)
			{_iX = -1;}

			if(_touchPosition0.x > _screenMiddle)
			{_iX = 1;}

			}
		}
		
		if(Input.touchCount == 2)
		{
		_iY = -1;
		}
		
		//////////////////PAD EFFECTS
		if(_bellStatus == "shrinking")
		{	
			// Shrinking takes 0.01 off the scale per frame until x reaches 0.5, about 50 frames
			// from full size; unshrinking grows it back to 1 the same way, then both return to
			// fine.
			transform.localScale = new Vector3(transform.localScale.x -0.01f, transform.localScale.y -0.01f, transform.localScale.z);
			if(transform.localScale.x <= 0.5f)
			{
				_bellStatus = "fine";
			}
		}
		
		if(_bellStatus == "unshrinking")
		{
		
			transform.localScale = new Vector3(transform.localScale.x +0.01f, transform.localScale.y +0.01f, transform.localScale.z);
			if(transform.localScale.x >= 1)
			{
				_bellStatus = "fine";
			}
		}
		
		if(_bellStatus == "reset" )	
		{
		// Restores gravity, full fuel, zero damage and the idle animation, then reloads the level
		// named in main._levelName, or the title scene when that name is empty.
		_bellStatus = "fine";
		transform.rigidbody2D.gravityScale = 0.015f;
		_explode.SetBool("explode",false);
		_audioBellSideMotor.volume = 0; //force stop as collider asplodes on hitting offspawner
		_audioBellSideMotor.pitch = 0;
		_audioBellSideMotor.volume = 0;
		_audioBellSideMotor.pitch = 0;			
		barFuel._fuel = 1f;					
		barDamagejv._damage = 0.0f;
		
		if(main._levelName == "")
		{
		Application.LoadLevel("title");
		return;
		}
		else
		{
		Application.LoadLevel(main._levelName);
		}
		}
		
		// Dead and landed bells skip everything below, including rotation decay, the speed update
		// and the damage check.
		if(_bellStatus == "dead" || _bellStatus == "landed")
		{
		return;
		}
				
		/////////////BON VOYAGE - INDUCE FLIGHT
		if(barFuel._fuel > 0 )
		{			
			// With fuel left, input drives the animator and forces; with none, the else branch
			// only winds the effects down and no force is added.
			transform.rigidbody2D.angularDrag = 1 ; 
		
				//ver hor animator turning etc
			_horDir.SetInteger("hordirection", _x == 0? _iX:(int)_x);
			// Axis values take priority over touch; the int cast turns partial axis values between
			// -1 and 1 into 0, so only full deflection reaches the animator.
			_verDir.SetInteger("verdirection", _y == 0? _iY:(int)_y);
					
			//x input force left													
			if( _x == 1 || _iX == 1)
			{
					// Side input before lift off returns from Update, so nothing else, not even
					// decay or damage, runs that frame.
					if(_bellfirstLiftOff == false)
					{return;} //no input until lift off
					
				// Each side-thrust frame burns one _fuelDepleteAmount; upward thrust burns twice
				// that.
				barFuel._fuel -= barFuel._fuelDepleteAmount;
				
				// At tilt 0 this gives sin 270 = -1 and cos 270 = 0, a force of (-0.015, 0)
				// pointing left; the vertical part is halved, so tilt adds only a little lift or
				// sink.
				_dx = (_sideThrust* Mathf.Sin((_playerAngle + 270)* Mathf.Deg2Rad));
				_dy = (_sideThrust* Mathf.Cos((_playerAngle + 270)* Mathf.Deg2Rad))/2;
				
				//turn upright
				var newZRotation = transform.localEulerAngles.z -0.25f;
				// Tilts by -0.25 degrees per frame while pushing; the decay below pulls it back
				// toward upright.
				eulerAngles = transform.localEulerAngles;
				eulerAngles.z = newZRotation;
				transform.localEulerAngles = eulerAngles;
				
				//reactive particles
				if (_thrustParticlesSide.GetComponent<ParticleSystem>().isStopped) _thrustParticlesSide.GetComponent<ParticleSystem>().Play();
				
				//particle location & rotation
				
				if(_bellShrink == false)
				{
				// The side emitter sits to the right of the bell, nearer when shrunk, with its y
				// rotation set to 90.
				_thrustParticlesSide.transform.position = new Vector3(transform.position.x +0.33f, transform.position.y -0.15f, _thrustParticlesSide.transform.position.z);
				}
				else
				{
				_thrustParticlesSide.transform.position = new Vector3(transform.position.x +0.23f, transform.position.y -0.06f, _thrustParticlesSide.transform.position.z);

				}
				
				var _emitterRotationX = 90;
				var eulerAnglesX = _thrustParticlesSide.transform.localEulerAngles;
				eulerAnglesX.y = _emitterRotationX;
				_thrustParticlesSide.transform.localEulerAngles = eulerAnglesX;
				
				//sfx
				_audioBellSideMotor.volume+= 0.01f;
				// The side motor ramps 0.01 per frame in volume and pitch, capped at 0.6 and 1;
				// from silence the volume cap is reached after 60 frames.
				_audioBellSideMotor.pitch+= 0.01f;
				
				if(_audioBellSideMotor.volume > _bellMotorSFXMaxVolume)
				{				
				_audioBellSideMotor.volume = _bellMotorSFXMaxVolume;
				}
				
				if(_audioBellSideMotor.pitch > _bellSideMotorSFXMaxPitch)
				{				
				_audioBellSideMotor.pitch = _bellSideMotorSFXMaxPitch;
				}
				
			}
			
			//x input force right	
			if( _x == -1 || _iX == -1)
			{
				if(_bellfirstLiftOff == false)
				{return;}	//no input until lift off
				
				barFuel._fuel -= barFuel._fuelDepleteAmount;
			
				// Mirror of the other side: at tilt 0, sin 90 = 1 gives a force of (0.015, 0) to
				// the right, while the tilt grows by 0.25 degrees per frame and the emitter moves
				// to the left side.
				_dx = (_sideThrust* Mathf.Sin((_playerAngle + 90)* Mathf.Deg2Rad));
				_dy = (_sideThrust* Mathf.Cos((_playerAngle + 90)* Mathf.Deg2Rad))/2;
				
				//turn upright
				var newZRotation = transform.localEulerAngles.z +0.25f;
				eulerAngles = transform.localEulerAngles;
				eulerAngles.z = newZRotation;
				transform.localEulerAngles = eulerAngles; 
				
				//reactive particles
				if (_thrustParticlesSide.GetComponent<ParticleSystem>().isStopped) _thrustParticlesSide.GetComponent<ParticleSystem>().Play();
				
				//particle location & rotation
				
				if(_bellShrink == false)
				{
				_thrustParticlesSide.transform.position = new Vector3(transform.position.x -0.33f, transform.position.y -0.15f, _thrustParticlesSide.transform.position.z);
				}
				else
				{
				_thrustParticlesSide.transform.position = new Vector3(transform.position.x +-0.23f, transform.position.y -0.06f, _thrustParticlesSide.transform.position.z);

				}
				
				var _emitterRotationX = 270;
				var eulerAnglesX = _thrustParticlesSide.transform.localEulerAngles;
				eulerAnglesX.y = _emitterRotationX;
				_thrustParticlesSide.transform.localEulerAngles = eulerAnglesX;
				
				//sfx
				_audioBellSideMotor.volume+= 0.01f;
				_audioBellSideMotor.pitch+= 0.01f;
				
				if(_audioBellSideMotor.volume > _bellMotorSFXMaxVolume)
				{				
				_audioBellSideMotor.volume = _bellMotorSFXMaxVolume;
				}
				
				if(_audioBellSideMotor.pitch > _bellSideMotorSFXMaxPitch)
				{				
				_audioBellSideMotor.pitch = _bellSideMotorSFXMaxPitch;
				}
				
			}	

			// Side force is applied here, then cleared so the second AddForce adds only the upward
			// thrust.
			transform.rigidbody2D.AddForce(new Vector2(_dx,_dy));
			_dx = 0;
			_dy = 0;
	
			
			//y input force up
			if( _y == -1 || _iY == -1)
			{

				// The first upward thrust starts the run: it shows the Lift Off text, clears the
				// eggs collected this run, zooms the camera out except on levels 8 and 16, and
				// sets the status to fine.
				if(_bellfirstLiftOff == false)
				{
				_bellfirstLiftOff = true; 
				menu321GoText._321TextSize = menu321GoText._321FontSize60;
				menu321GoText._321GotextStr = "Lift Off!";
				menu321GoText._321Update = true;
				menu321GoText._321Fader = true;
				
				main._eggGotinLevelCount = 0;
				
				if(main._levelCount != 8 && main._levelCount != 16)
				{
						menuZoomText._zoomStr = "ZOOM OUT";
						menuZoomText._zoomStrUpdate = true;
						main._zoomScreen = true;
						camerajv._camSize = camerajv._camBellSize;
				}
				
				_bellStatus = "fine"; // to unshring - activated on touch of pad (pad touch done here to avoid multiple pads being touched at same time -most noticable on push pull pads
				
				}
				
				// Upward thrust costs twice the side rate per frame.
				barFuel._fuel -= barFuel._fuelDepleteAmount*2;
				
				
				// Force along the bell's up direction: tilt 0 gives (0, 0.0545); tilt 90 gives
				// (-0.0545, 0), so a tilted bell drifts toward the side it leans to.
				_dx =  -(_thrust* Mathf.Sin(_playerAngle * Mathf.Deg2Rad));
				_dy =  _thrust* Mathf.Cos(_playerAngle * Mathf.Deg2Rad);
				
				//reactive particles
				if (_thrustParticlesDown.GetComponent<ParticleSystem>().isStopped) _thrustParticlesDown.GetComponent<ParticleSystem>().Play();
				
				//particle location	
				_thrustParticlesDown.transform.position = new Vector3(transform.position.x, _thrustParticlesDown.transform.position.y, _thrustParticlesDown.transform.position.z);
				
				// The down emitter follows the bell's x and sits 0.35 below it, or 0.16 when
				// shrunk.
				if(_bellShrink == false)
				{					
				_thrustParticlesDown.transform.position = new Vector3(_thrustParticlesDown.transform.position.x, transform.position.y -0.35f, _thrustParticlesDown.transform.position.z);
				
				}
				else
				{
				_thrustParticlesDown.transform.position = new Vector3(_thrustParticlesDown.transform.position.x, transform.position.y -0.16f, _thrustParticlesDown.transform.position.z);
				}
				
				//sfx
				_audioBellMotor.volume+= 0.01f;
				_audioBellMotor.pitch+= 0.01f;
				
				// Pitch climbs 0.01 per frame with the volume and is pinned to 0.7 only in frames
				// where the volume exceeds 0.6.
				if(_audioBellMotor.volume > _bellMotorSFXMaxVolume)
				{				
				_audioBellMotor.volume = _bellMotorSFXMaxVolume;
				_audioBellMotor.pitch = _bellMotorSFXMaxPitch;
				}
			
			}
			
			//center motor - stop particles
			if( _x == 0 && _y == 0 && _iX == 0 && _iY == 0) //ensures multiple outputs at same time as = i-x 
			{
				_dx = 0;
				_dy = 0;
			}
			
			//particles decay until this happens
			if( _x == 0 && _iX == 0)
			{
			// Without side input the side plume stops and the side motor fades 0.005 volume per
			// frame, so from the 0.6 cap it falls silent in 120 frames, when pitch also resets to
			// 0.
			_thrustParticlesSide.GetComponent<ParticleSystem>().Stop();
				
				//sfx decay
				_audioBellSideMotor.volume-= 0.005f;
				_audioBellSideMotor.pitch-= 0.0055f;
				
				if(_audioBellSideMotor.volume <= 0)
				{
				_audioBellSideMotor.volume = 0;
				_audioBellSideMotor.pitch = 0;
				}
			}
			
			// Same stop and fade for the main motor when there is no upward input.
			if( _y == 0 && _iY == 0)
			{
			_thrustParticlesDown.GetComponent<ParticleSystem>().Stop();
				
				//sfx decay
				_audioBellMotor.volume-= 0.005f;
				_audioBellMotor.pitch-= 0.0055f;
				
				if(_audioBellMotor.volume <= 0)
				{
				_audioBellMotor.volume = 0;
				_audioBellMotor.pitch = 0;
				}
			
			}
			
			// Upward thrust, or nothing when there is no vertical input.
			transform.rigidbody2D.AddForce(new Vector2(_dx,_dy));
			
		}
		else //damaged call section before returning
		{
		
				// Out of fuel: both plumes stop and both motors fade at the usual rate.
				_thrustParticlesDown.GetComponent<ParticleSystem>().Stop();
					_thrustParticlesSide.GetComponent<ParticleSystem>().Stop();
					
				_audioBellMotor.volume-= 0.005f;
				_audioBellMotor.pitch-= 0.0055f;
				
				if(_audioBellMotor.volume <= 0)
				{
				_audioBellMotor.volume = 0;
				_audioBellMotor.pitch = 0;
				}
				
				_audioBellSideMotor.volume-= 0.005f;
				_audioBellSideMotor.pitch-= 0.0055f;
				
				if(_audioBellSideMotor.volume <= 0)
				{
				_audioBellSideMotor.volume = 0;
				_audioBellSideMotor.pitch = 0;
				}
		
		}
		
		
		/////////////////ALWAYS ON - RADIAL DECAY - DIVING BELL ROTATION & MASS
		if(transform.localEulerAngles.z > 180)
		{
			
			// Angles above 180 are treated as negative tilt: 350 is 10 from 360, shrinks to 9.7
			// and becomes 350.3; below 180, 10 becomes 9.7 directly. Either way the bell eases
			// back toward upright.
			var _newZ1 = 360 - (Mathf.Abs(transform.localEulerAngles.z - 360) * _rotationDecay);
			eulerAngles = transform.localEulerAngles;
			eulerAngles.z = _newZ1;
			transform.localEulerAngles = eulerAngles;
		}
		
		else
		{

			var _newZ1 = (transform.localEulerAngles.z) * _rotationDecay;
			eulerAngles = transform.localEulerAngles;
			eulerAngles.z = _newZ1;
			transform.localEulerAngles = eulerAngles;
		}

		
		// Truncates the angle to two decimals, so 12.345 becomes 12.34 and a positive tilt below
		// 0.01 becomes exactly 0.
		var _eulerAnglesZ = Mathf.Floor(transform.localEulerAngles.z *100)/100;
		eulerAngles = transform.localEulerAngles;
		eulerAngles.z = _eulerAnglesZ;
		transform.localEulerAngles = eulerAngles;
		
		//////////////////VELOCITY & DAMAGE: NOTE SCRIPTS ARE ON BECAUSE OF "dead" _bellStatus command

		var _hVelec = transform.GetComponent<Rigidbody2D>().velocity.x;
		var _vVelec = transform.GetComponent<Rigidbody2D>().velocity.y;
	
		_bellVelocity = Mathf.Sqrt(_hVelec*_hVelec + _vVelec *_vVelec); //pythagerous
		
		//Car rolled off section 
		if(transform.position.y > 5.75f || transform.position.y < -5.75f || transform.position.x > 3.75f ||transform.position.x < -3.75f)
		{
			// Outside x within ±3.75 and y within ±5.75 the bell takes 0.01 damage per frame, so
			// from no damage it explodes after 100 frames out.
			barDamagejv._damage +=0.01f;
		}
		
		//Damage the bell
		if(barDamagejv._damage >= 1)
		{
			// Damage at or above 1 stops control and sound, hides the halo, draws the bell behind
			// the pads and starts the explosion. Nothing here lowers the damage, so this block
			// repeats on each later frame that reaches it.
			_divingbellFlagOn = false; //scripts off
			_bellfirstLiftOff = false;
			_audioBellSideMotor.volume = 0; //force stop as collider asplodes on hitting offspawner
			_audioBellSideMotor.pitch = 0;
			_audioBellSideMotor.volume = 0;
			_audioBellSideMotor.pitch = 0;
			_audioBellMotor.volume = 0;
			_audioBellMotor.pitch = 0;
			_thrustParticlesDown.GetComponent<ParticleSystem>().Stop();
			_thrustParticlesSide.GetComponent<ParticleSystem>().Stop();
			
			//swirl
			main._haloUpdate = false;
			main._haloCounter = 0;
			_halo2.SetActive(false);
			
			//draw order
			GetComponent<Renderer>().sortingLayerName = "landingpads";

			//explosion 
			_explode.SetBool("explode",true);
			_divingBell.GetComponent<Renderer>().material.color = Color.white;
			divingbellExplode._divingbellExplodeFlagOn = true;
			
		}
		
	}
	
	
	///////changing flags to reset colour from hitting pad// pads remove this
	public virtual void OnCollisionExit2D(Collision2D coll)
	{
		// Leaving any contact clears the tint set by the collision callbacks.
		_divingBell.GetComponent<Renderer>().material.color = Color.white; 
	}
	
	public virtual void OnTriggerExit2D(Collider2D other)
	{
		// Leaving a trigger also restores the full thrust values that grass or swirl contact
		// without power lowered.
		_divingBell.GetComponent<Renderer>().material.color = Color.white; 
			
		_thrust = 0.0545f;
		_sideThrust = 0.015f;
	}
	
	///////////COLLIDER - COLLISION - LAND HERE///////////////////////////////
	public virtual void OnCollisionEnter2D (Collision2D coll) 
	{
		//clone
		bool _true = true;
		//end
		
		//////////RED FLAG IMPACT - an impact therfore this is first hit
					
		//cavern beep
		if(coll.gameObject.tag == "boulder" || coll.gameObject.tag == "artifact" || coll.gameObject.tag == "plank" || coll.gameObject.tag == "cavern")
		{
		
			// Any hard contact, even one the force halo absorbs, marks the first hit and so rules
			// out five stars; on level 1 the first one also shows a warning.
			if(_bellFirstHit == false && main._levelCount == 1)
			{
			menu321GoText._321TextSize = menu321GoText._321FontSize40;
			menu321GoText._321GotextStr = "Hitting the cavern will damage the pod!";
			menu321GoText._321Update = true;
			menu321GoText._321Fader = true;
			}
		
		_bellFirstHit = true;
		}
		
		
		///////////////HALO POWER////////////////			
		if(_bellForce == _true && coll.gameObject.tag != "landingpad" && coll.gameObject.tag != "liftingpad")
		{	
		
		// With _bellForce, any contact but a landing or lifting pad centres a blue halo on the
		// bell at scale 1 and sets main._haloCounter to 5. No damage is dealt, because the damage
		// branches sit in the else.
		var _xHalo = _divingBell.transform.position.x;
		var _h = _halo2.transform.position;
		_h.x = _xHalo;
		_halo2.transform.position = _h;
		
		var _yHalo = _divingBell.transform.position.y;
		var _v = _halo2.transform.position;
		_v.y = _yHalo;
		_halo2.transform.position = _v;
		
		_halo2.GetComponent<Renderer>().material.color = Color.blue;
		
		var _xHalo2 = 1;
		var _h2 = _halo2.transform.localScale;
		_h2.x = _xHalo2;
		_halo2.transform.localScale = _h2;
		
		var _yHalo2 = 1;
		var _v2 = _halo2.transform.localScale;
		_v2.y = _yHalo2;
		_halo2.transform.localScale = _v2;
		
		_halo2.SetActive(true);
		main._haloUpdate = true;
		main._haloCounter = 5;
		_halo2.GetComponent<Collider2D>().enabled = false;
		
		//sfx
		_audioCrash1.volume = (_bellVelocity + coll.relativeVelocity.magnitude) * 0.35f;
		// The volume just set scales with combined speed: bell speed 1 plus relative speed 1 gives
		// 0.7.
		_audioCrash1.pitch= 0.6f;
		_audioCrash1.Play();
					
		}
		else
		{
		
		/////CINEMATIC DAMAGE OBJECT - PHYSCIAL OBJECT - SLOW DAMAGE
		
		if(coll.gameObject.tag == "boulder" || coll.gameObject.tag == "artifact" || coll.gameObject.tag == "plank")
		{
		
			_divingBell.GetComponent<Renderer>().material.color = Color.red;
			
			// Damage grows with combined speed: 2 plus 2 gives 0.2, so five such hits destroy the
			// bell.
			barDamagejv._damage +=0.05f * (_bellVelocity + coll.relativeVelocity.magnitude);
		
			_divingBell.GetComponent<Renderer>().material.color = Color.red;
			
			//sfx
			_audioCrash1.volume = (_bellVelocity + coll.relativeVelocity.magnitude) * 0.35f;
			_audioCrash1.pitch= 0.6f;
			_audioCrash1.Play();
							
		}
		
		
		////CAVERN DAMAGE PHYSICAL COLLIDER - SOFT DAMAGE
		
		if(coll.gameObject.tag == "cavern")
		{
			
			// Cavern walls use only the bell's own speed: at speed 2 a hit costs 0.06.
			barDamagejv._damage +=0.03f * _bellVelocity;
			_divingBell.GetComponent<Renderer>().material.color = Color.red;

			//sfx
			_audioCrash1.volume = (_bellVelocity) * 0.5f;
			_audioCrash1.pitch= 1f;
			_audioCrash1.Play();									
			
		}
		
		
		}
	}
	
	///////////COLLIDER - COLLISION - LUXURIOUS stayS HERE///////////////////////////////
	
	public virtual void OnCollisionStay2D (Collision2D coll) 
	{
		//bool _true/false
		bool _true = true;
		
		//halo
		if(_bellForce == _true && coll.gameObject.tag != "landingpad" && coll.gameObject.tag != "liftingpad")
		{	
		
		// Same shielded halo as on impact; the sonic sound starts only when it is not already
		// playing, so it is not restarted each physics step.
		var _xHalo = _divingBell.transform.position.x;
		var _h = _halo2.transform.position;
		_h.x = _xHalo;
		_halo2.transform.position = _h;
		
		var _yHalo = _divingBell.transform.position.y;
		var _v = _halo2.transform.position;
		_v.y = _yHalo;
		_halo2.transform.position = _v;
		
		_halo2.GetComponent<Renderer>().material.color = Color.blue;
		
		var _xHalo2 = 1;
		var _h2 = _halo2.transform.localScale;
		_h2.x = _xHalo2;
		_halo2.transform.localScale = _h2;
		
		var _yHalo2 = 1;
		var _v2 = _halo2.transform.localScale;
		_v2.y = _yHalo2;
		_halo2.transform.localScale = _v2;
		
		_halo2.SetActive(true);
		main._haloUpdate = true;
		main._haloCounter = 5;
		_halo2.GetComponent<Collider2D>().enabled = false;
		
		//sfx
		if(_audioSonic.isPlaying == false)
		{
			_audioSonic.volume = 1;
			_audioSonic.Play();
		}
					
		}
		else
		{
		
		/////CINEMATIC DAMAGE OBJECT - PHYSCIAL OBJECT - FAST ALTERTING FLASHING BEEP RESTS HERE
		
		if(coll.gameObject.tag == "boulder" || coll.gameObject.tag == "artifact" || coll.gameObject.tag == "plank")
		{
		
			_divingBell.GetComponent<Renderer>().material.color = Color.red;

			//sfx
			_audioCrash2.volume = (_bellVelocity + coll.relativeVelocity.magnitude) * 0.3f;
			_audioCrash2.pitch= 0.4f;
			_audioCrash2.Play();
				
				// Resting against an object costs 0.01 per physics step when nearly still, below
				// 0.1 combined speed, and 0.001 while moving; the crash sound replays each step
				// either way.
				if(_bellVelocity + coll.relativeVelocity.magnitude < 0.1f)
				{
				barDamagejv._damage +=0.01f;
				}
				else
				{	
				barDamagejv._damage +=0.001f; //buffer if not fastest of speed			
				}					
			
		}
		
		if(coll.gameObject.tag == "cavern")
		{
			
			_divingBell.GetComponent<Renderer>().material.color = Color.red;
			
			// Cavern contact costs a flat 0.007 per physics step regardless of speed.
			barDamagejv._damage +=0.007f;

			//sfx
			_audioCrash2.volume = (_bellVelocity + coll.relativeVelocity.magnitude) * 0.3f;
			_audioCrash2.pitch= 0.4f;
			_audioCrash2.Play();
			
									
		}
		
		
		//landing pad
		if(coll.gameObject.tag == "landingpad")
		{
		
		//angle check
		
		var roundAngle = Mathf.Ceil(transform.localEulerAngles.z);
						
		// Landing pads are excluded from the force condition, so this is reached with or without
		// the shield. Ceil sets the level window to z at most 1 or above 358: 1.0 passes, while
		// 1.01 rounds to 2 and fails.
		if(roundAngle < 2 || roundAngle > 358)
		{
		var _velocity = _bellVelocity;
			
			// Each qualifying physics step adds one to the counter; only the exact counts 1 and 25
			// act, and 110 or more loads the next scene.
			if(_velocity <= 0.001f)
			{
			
			_bellLandedCounter += 1;
			
			if(_bellLandedCounter == 1)
			{
			//reset eggs just for clone - this is needed to stop accidential setting in pushpad simulation
			menuEggBlastCounter._eggBlastCounter = 0;
			menuEggLavaCounter._eggLavaCounter = 0;
			menuEggShrinkCounter._eggShrinkCounter = 0;
			menuEggForceCounter._eggForceCounter = 0;
			menuEggPowerCounter._eggPowerCounter = 0;
			
			// landed makes Update return early, so no more thrust, decay or damage apply after
			// this.
			_bellStatus = "landed";
			
			menu321GoText._321TextSize = menu321GoText._321FontSize40;
			menu321GoText._321GotextStr = "Landed!";
			menu321GoText._321Update = true;
			menu321GoText._321Fader = true;
			
			landingpadjv._landingPadFlagOn = true;
			
			_audioBellSideMotor.volume = 0; //force stop as collider asplodes on hitting offspawner
			_audioBellSideMotor.pitch = 0;
			_audioBellSideMotor.volume = 0;
			_audioBellSideMotor.pitch = 0;
			_thrustParticlesSide.GetComponent<ParticleSystem>().Stop();
			_thrustParticlesDown.GetComponent<ParticleSystem>().Stop();
			
			}
			
			if(_bellLandedCounter == 25)
			{
			//sfx
			_audioCrash1.pitch= 1f;
			_audioCrash1.volume = 1;
			_audioCrash1.Play();
			
			//levelstars
			var rewardStars = 0;
			// Eggs collected this run are saved for the level before stars are worked out.
			PlayerPrefs.SetInt("Eggs in Level " + main._levelCount, main._eggGotinLevelCount);
			
			//for 20 eggs per level
				if(main._eggTotalLevelCount == 4)
				{
					// Levels with 4 eggs give one star per egg, and 0 eggs keeps 0. Levels with 20
					// eggs use the descending checks below: 17 passes only <= 19 and gets 3, 12
					// ends at 2, 8 at 1, and all 20 get 4. Any other total leaves 0.
					if(main._eggGotinLevelCount == 1)
					{
					rewardStars = 1;
					}
					
					if(main._eggGotinLevelCount == 2)
					{
					rewardStars = 2;
					}
					
					if(main._eggGotinLevelCount == 3)
					{
					rewardStars = 3;
					}
					
					if(main._eggGotinLevelCount == 4)
					{
					rewardStars = 4;
					}
				
				}
				
				if(main._eggTotalLevelCount == 20)
				{
					if(main._eggGotinLevelCount <= 19)
					{
					rewardStars = 3;
					}
					
					if(main._eggGotinLevelCount <= 15)
					{
					rewardStars = 2;
					}
					
					if(main._eggGotinLevelCount <= 10)
					{
					rewardStars = 1;
					}
					
					if(main._eggGotinLevelCount == 20)
					{
					rewardStars = 4;
					}
				
				}
				
				// Four stars with no hard hit during the run become five.
				if(rewardStars == 4 && _bellFirstHit == false)
				{
				rewardStars = 5;
				}
			
			
			//star visibility - text update just incase sceen moved on
			//could be that the play does all but got hit - so losses stars and gold and egg
			if(rewardStars <= 1)
			{
			// Zero stars also shows the one-star image. Three, four and five stars add 5, 10 and
			// 20 gold and leave their message on screen with the fader off.
			_menuImageStars1.SetActive(true);
			}
			
			if(rewardStars == 2)
			{
			_menuImageStars2.SetActive(true);
			}
			
			if(rewardStars == 3)
			{
			_menuImageStars3.SetActive(true);
			main._coinAmount += 5;
			main._coinAmountUpdate = true;	
			menu321GoText._321TextSize = menu321GoText._321FontSize40;
			menu321GoText._321GotextStr = "\nGood Job!\n~5 Gold~";
			menu321GoText._321Update = true;
			menu321GoText._321Fader = false;
			}
			
			if(rewardStars == 4)
			{
			_menuImageStars4.SetActive(true);
			main._coinAmount += 10;
			main._coinAmountUpdate = true;	
			menu321GoText._321TextSize = menu321GoText._321FontSize40;
			menu321GoText._321GotextStr = "\nAll Eggers Rescued!\n~10 Gold~";
			menu321GoText._321Update = true;
			menu321GoText._321Fader = false;
			}
			
			if(rewardStars == 5)
			{
			_menuImageStars5.SetActive(true);
			menu321GoText._321TextSize = menu321GoText._321FontSize40;
			menu321GoText._321GotextStr = "\nPerfect!\n~20 Gold~";
			menu321GoText._321Update = true;
			menu321GoText._321Fader = false;
			main._coinAmount += 20;
			main._coinAmountUpdate = true;
			}
			
			//save stars and eggs to memory
			PlayerPrefs.SetInt("Stars in Level " + main._levelCount, rewardStars);
			// Saves the current gold and the egg stocks held in main, after the stars line above.
			PlayerPrefs.SetInt("GoldEggs", main._coinAmount);
			PlayerPrefs.SetInt("BlastEggs", main._eggBlastAmount);
			PlayerPrefs.SetInt("ForceEggs", main._eggForceAmount);
			PlayerPrefs.SetInt("LavaEggs", main._eggLavaAmount);
			PlayerPrefs.SetInt("PowerEggs", main._eggPowerAmount);
			PlayerPrefs.SetInt("ShrinkEggs", main._eggShrinkAmount);
			
			
			//banking - main._levelCount 1 is first level and lockNumber is 2 therefore esigble to beat
			if(main._levelCount == main._lockNumber-1)
			{
			// Unlocks the next level only when this is the newest open one: with lock number 2,
			// beating level 1 raises it to 3 and saves it; replaying an older level changes
			// nothing.
			main._lockNumber ++;
			PlayerPrefs.SetInt("saveLockNumber", main._lockNumber);
			}
			}
			
			// From 110 still steps the scene changes: the last level goes to the ChickenTalk scene
			// with _chickenTalkQID 299, and others go to the ad loader.
			if(_bellLandedCounter >= 110)
			{
			levelStarsUI._starTotalReset = false;
			
			////ADS////
			if(main._levelCount == main._levelTotalAmount)
			{
			ChickenTalkActions._chickenTalkQID = 299;
			Application.LoadLevel("ChickenTalk");
			}
			
			else
			{
			Application.LoadLevel("LevelLoader_UnityAdLoader"); 
			}
				
			}
			}
			
		}
		}
		
		}
	}
					
	
	///////////COLLIDER - TRIGGER - LUXURIOUS HERE///////////////////////////////
	public virtual void OnTriggerStay2D (Collider2D other) 
	{
		
		//bool _true/false
		bool _true = true;
		
		//lava
		if(other.gameObject.tag == "lava")
		{
			// Lava costs 0.0075 per physics step and tints the bell red; with _bellLava a red halo
			// shows instead and no damage is dealt.
			if(_bellLava == false)
			{
			_divingBell.GetComponent<Renderer>().material.color = Color.red;
			barDamagejv._damage +=0.0075f;
			}
			
			else
			{
			
			var _xHalo = _divingBell.transform.position.x;
			var _h = _halo2.transform.position;
			_h.x = _xHalo;
			_halo2.transform.position = _h;
			
			var _yHalo = _divingBell.transform.position.y;
			var _v = _halo2.transform.position;
			_v.y = _yHalo;
			_halo2.transform.position = _v;
			
			_halo2.GetComponent<Renderer>().material.color = Color.red;
			
			
			var _xHalo2 = 1;
			var _h2 = _halo2.transform.localScale;
			_h2.x = _xHalo2;
			_halo2.transform.localScale = _h2;
			
			var _yHalo2 = 1;
			var _v2 = _halo2.transform.localScale;
			_v2.y = _yHalo2;
			_halo2.transform.localScale = _v2;
			
			_halo2.SetActive(true);
			_halo2.GetComponent<Collider2D>().enabled = false;
			main._haloUpdate = true;
			main._haloCounter = 5;
			
			//sfx
			if(_audioSonic.isPlaying == false)
			{
				_audioSonic.volume = 1;
				_audioSonic.Play();
			}
			}
		
		}
		else
		{
		
		//pressure power up
		if(other.gameObject.tag == "Grass" || other.gameObject.tag == "swirl") 
		{
		
		// On grass or swirl, power gives a pink halo and full thrust. Without it the bell turns
		// yellow and thrust drops to 0.022545 and 0.004515, about 41 and 30 percent, until
		// OnTriggerExit2D restores them.
		if(_bellPower == _true )
		{
		
		var _xHalo = _divingBell.transform.position.x;
		var _h = _halo2.transform.position;
		_h.x = _xHalo;
		_halo2.transform.position = _h;
		
		var _yHalo = _divingBell.transform.position.y;
		var _v = _halo2.transform.position;
		_v.y = _yHalo;
		_halo2.transform.position = _v;
		
		_halo2.GetComponent<Renderer>().material.color = new Color(1f,0.4f,1f);
		
		
		var _xHalo2 = 1;
		var _h2 = _halo2.transform.localScale;
		_h2.x = _xHalo2;
		_halo2.transform.localScale = _h2;
		
		var _yHalo2 = 1;
		var _v2 = _halo2.transform.localScale;
		_v2.y = _yHalo2;
		_halo2.transform.localScale = _v2;

		_halo2.SetActive(true);
		main._haloUpdate = true;
		main._haloCounter = 5;
		
		_halo2.GetComponent<Collider2D>().enabled = false;
		
		_thrust = 0.0545f;
		_sideThrust = 0.015f;
		
		//sfx
		if(_audioSonic.isPlaying == false)
		{
			_audioSonic.volume = 1;
			_audioSonic.Play();
		}
		
		}
		else
		{
			_divingBell.GetComponent<Renderer>().material.color = Color.yellow;
			_thrust = 0.022545f;
			_sideThrust = 0.004515f;
		}	
		}
		}
	}
}
