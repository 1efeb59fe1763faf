/*
 * Runs the diving bell's death sequence over 400 frames once _divingbellExplodeFlagOn is set.
 * Frame 1 plays the sound and moves this object, the three static sprites and the particle system
 * onto the bell. Frame 6 levels the bell, removes its collider and lets it drift upward. Frame 200
 * zooms out, and frame 400 ends the sequence and sets the bell status to "reset".
 */
using UnityEngine;

[System.Serializable]
public class divingbellExplode : MonoBehaviour 
{
	static public bool 	_divingbellExplodeFlagOn=false; // flag in bellMove
	
	public int		_explodeCount=0;
	
	public GameObject	_divingbell;
	public GameObject	_divingbellstatic_1;
	public GameObject	_divingbellstatic_2;
	public GameObject	_divingbellstatic_3;
	static public GameObject	_divingbellExplosionParticle;
	
	/// <summary>
	/// Each object is looked up by its exact scene name, so renaming one in the scene leaves its
	/// field null.
	/// </summary>
	public void Start()
	{
		_divingbell				=GameObject.Find("divingbell");
		_divingbellExplosionParticle		=GameObject.Find("divingbellExplosionParticle");
		_divingbellstatic_1			=GameObject.Find("divingbellstatic_1");
		_divingbellstatic_2			=GameObject.Find("divingbellstatic_2");
		_divingbellstatic_3			=GameObject.Find("divingbellstatic_3");
	}
	
	public void Update()
	{
		
		// ---- DIVING BELL EXPLODE ------
		if(_divingbellExplodeFlagOn==true)
		{
			_explodeCount++;
			// Reapplied every frame, so the bell stays white and marked dead for the whole
			// sequence.
			_divingbell.renderer.material.color=Color.white;
			bellMove._bellStatus="dead";
			
			// explosion
			if(_explodeCount==1)
			{
				this.audio.Play();
				Vector3 position=this.transform.position;
				position.x=_divingbell.transform.position.x;
				position.y=_divingbell.transform.position.y;
				this.transform.position=position;
				position=_divingbellstatic_1.transform.position;
				position.x=_divingbell.transform.position.x;
				position.y=_divingbell.transform.position.y;
				_divingbellstatic_1.transform.position=position;
				position=_divingbellstatic_2.transform.position;
				position.x=_divingbell.transform.position.x;
				position.y=_divingbell.transform.position.y;
				_divingbellstatic_2.transform.position=position;
				position=_divingbellstatic_3.transform.position;
				position.x=_divingbell.transform.position.x;
				position.y=_divingbell.transform.position.y;
				_divingbellstatic_3.transform.position=position;
				
				position=_divingbellExplosionParticle.transform.position;
				position.x=_divingbell.transform.position.x;
				position.y=_divingbell.transform.position.y;	
				_divingbellExplosionParticle.transform.position=position;
				_divingbellExplosionParticle.particleSystem.Play();		
			}
			
			// drop diving bell sprite and remove collider
			if(_explodeCount==6)
			{
				Vector3 angles=_divingbell.transform.localEulerAngles;
				angles.z=0;
				_divingbell.transform.localEulerAngles=angles;
				_divingbell.collider2D.enabled=false;
				// A negative gravity scale makes the emptied bell float slowly upward.
				_divingbell.rigidbody2D.gravityScale=-0.1f;
			}
			
			
			if(_explodeCount==200)
			{
				// Zooms back out to full screen and has the zoom button text changed back to "ZOOM
				// IN".
				camerajv._camSize=camerajv._camFullScreenSize;
				main._zoomScreen=false;
				menuZoomText._zoomStr="ZOOM IN";
				menuZoomText._zoomStrUpdate=true;
			}
			
			if(_explodeCount==400)
			{
				// Clearing both the count and the flag lets the next explosion start again from
				// frame 1.
				_explodeCount=0;
				_divingbellExplodeFlagOn=false;
				bellMove._bellStatus="reset";
				
				main._adCounter++;
				if(main._adCounter==1)
					main._adCounter=0;

				
			}
		}
		
	}
}
