using UnityEngine;

[System.Serializable]
public class eggfloat : MonoBehaviour 
{
	public float	_eggStart;
	
	public bool	_eggDestroyFlag;
	
	public bool	_eggHasKeyFlag;
	public bool	_eggFloats=true;

	
	public void Start()
	{
		_eggStart=this.transform.position.y;
	}
	
	/// <summary>
	/// While floating and moving faster than 0.1, the sign of gravity flips around the start
	/// height: below it gravity pushes up, above it gravity pulls down, so the egg bobs about its
	/// starting y.
	/// </summary>
	public void Update()
	{
		
		// bounce up and down
		if(_eggFloats==true)
		if(this.rigidbody2D.velocity.magnitude>0.1f)
		if(this.transform.position.y<_eggStart)
			this.rigidbody2D.gravityScale=-Mathf.Abs(this.rigidbody2D.gravityScale);
		else
			this.rigidbody2D.gravityScale=Mathf.Abs(this.rigidbody2D.gravityScale);

		
		// Once picked up, the egg grows 0.1 per frame and loses 0.1 alpha per frame; from scale 1
		// it is destroyed by the check below after about ten frames.
		if(_eggDestroyFlag==true)
		{
			
			
			// Set on every frame of the fade; chain reads this flag to start its unlock.
			if(_eggHasKeyFlag==true)
			{
				chain.open=true;
			}
			
			Vector3 scale=this.transform.localScale;
			scale.x+=0.1f;
			scale.y+=0.1f;
			this.transform.localScale=scale;
			Color color=this.renderer.material.color;
			color.a-=0.1f;
			this.renderer.material.color=color;
		}
		
		// Checked on every frame, not only while fading, so any egg whose scale exceeds 2 is
		// destroyed.
		if(this.transform.localScale.x>2)	
			Destroy(this.gameObject);
	}
	
	public void OnTriggerEnter2D (Collider2D coll)
	{
		// Only the tag "divingbell" triggers a pickup. Disabling the collider stops repeat
		// pickups, and the renderer is removed after 1.25 s. An unrecognised name still plays the
		// sound and fades, but changes no counters.
		if(coll.gameObject.tag=="divingbell")
		{
			_eggDestroyFlag=true;
			collider2D.enabled=false;
			Destroy(this.renderer,1.25f);
			
			this.audio.Play();
			
// egger
			if(this.gameObject.name=="eggPointsPrefab" || this.gameObject.name=="eggPointsPrefab(Clone)")
			{
				// Counts the egg and has eggam redraw its tally.
				main._eggGotinLevelCount++;
				eggam._eggsUpdate=true;
	
				if(main._eggGotinLevelCount==1)
				{
					menu321GoText._321TextSize=menu321GoText._321FontSize40;
					menu321GoText._321GotextStr="Found an Egger!";
				}
				if(main._eggGotinLevelCount>1)
				{
					menu321GoText._321TextSize=menu321GoText._321FontSize40;
					menu321GoText._321GotextStr="Good! Another Egger!";
					
					// Each check draws a new random value, and a later success overwrites an
					// earlier one. The final odds are: "Found another Egger!" 25%, "Hello Egger!"
					// 37.5%, "Great going!" 28.125%, and the default message 9.375%.
					if(Random.value<0.75f)
						menu321GoText._321GotextStr="Great going!";
					if(Random.value<0.5f)
						menu321GoText._321GotextStr="Hello Egger!";
					if(Random.value<0.25f)
						menu321GoText._321GotextStr="Found another Egger!";
				}
				// The final egg overrides the earlier messages, including for a level with only
				// one egg.
				if(main._eggGotinLevelCount==main._eggTotalLevelCount)
				{
					menu321GoText._321TextSize=menu321GoText._321FontSize40;
					menu321GoText._321GotextStr="Got all Eggers!";
				}
				menu321GoText._321Update=true;
				menu321GoText._321Fader=true;
			}
			
// shrinker
			if(this.gameObject.name=="eggShrink")
			{
				// The longer hint appears only while main's first-time flag is still true; the
				// flag is then cleared. The other pickups below follow the same rule.
				main._eggShrinkAmount++;
				main._eggShrinkAmountUpdate=true;
				
				menu321GoText._321TextSize=menu321GoText._321FontSize40;
				menu321GoText._321GotextStr="Got a Shrink-Egg!";
				
				if(main._eggShrinkFirst==true)
					menu321GoText._321GotextStr="Shrink-Eggs get you through tight spots!";
				
				main._eggShrinkFirst=false;
				
				menu321GoText._321Update=true;
				menu321GoText._321Fader=true;
			}
			
// choker
			if(this.gameObject.name=="eggStink")
			{
				// A stink egg adds 0.3 to the shared damage value.
				barDamagejv._damage+=0.3f;

				menu321GoText._321TextSize=menu321GoText._321FontSize40;
				menu321GoText._321GotextStr="Ooo! Stink-Egg!";
				
				if(main._eggStinkFirst==true)
					menu321GoText._321GotextStr="Avoid the Stink-Eggs!";
				
				main._eggStinkFirst=false;

				menu321GoText._321Update=true;
				menu321GoText._321Fader=true;
				bellMove._bellFirstHit=true;
			}
			
// gold
			if(this.gameObject.name=="eggGolden")
			{
				// A gold egg adds 10 coins and flags the coin display for an update.
				menu321GoText._321TextSize=menu321GoText._321FontSize40;
				menu321GoText._321GotextStr="Got 10 Gold!";
				
				if(main._eggGoldFirst==true)
					menu321GoText._321GotextStr="Collect Gold-Eggs to buy more Power-Eggs!";
				
				main._eggGoldFirst=false;
				
				menu321GoText._321Update=true;
				menu321GoText._321Fader=true;
				main._coinAmount+=10;
				main._coinAmountUpdate=true;
			}
			
// lava shield
			if(this.gameObject.name=="eggLava")
			{
				// Adds one heat shield egg and flags its count for a redraw.
				menu321GoText._321TextSize=menu321GoText._321FontSize40;
				menu321GoText._321GotextStr="Got a Heat Shield Egg!";
				
				if(main._eggLavaFirst==true)
					menu321GoText._321GotextStr="Heat-Eggs protect your pod from high temperatures!";
				
				main._eggLavaFirst=false;
				
				menu321GoText._321Update=true;
				menu321GoText._321Fader=true;
				main._eggLavaAmount++;
				main._eggLavaAmountUpdate=true;
			}
			
// force shield
			if(this.gameObject.name=="eggForce")
			{
				// Adds one force field egg and flags its count for a redraw.
				menu321GoText._321TextSize=menu321GoText._321FontSize40;
				menu321GoText._321GotextStr="Got a Force Field Egg!";
				
				if(main._eggForceFirst==true)
					menu321GoText._321GotextStr="Damage-Eggs protect your pod from crashes!";
				
				main._eggForceFirst=false;
				
				menu321GoText._321Update=true;
				menu321GoText._321Fader=true;
				main._eggForceAmount++;
				main._eggForceAmountUpdate=true;
			}
			
// attack blast
			if(this.gameObject.name=="eggBlast")
			{
				// Adds one blast egg and flags its count for a redraw.
				menu321GoText._321TextSize=menu321GoText._321FontSize40;
				menu321GoText._321GotextStr="Got a Sonic Blast Egg!";
				
				if(main._eggBlastFirst==true)
					menu321GoText._321GotextStr="Blast-Eggs move away all sorts of debris!";
				
				main._eggBlastFirst=false;
				
				
				menu321GoText._321Update=true;
				menu321GoText._321Fader=true;
				main._eggBlastAmount++;
				main._eggBlastAmountUpdate=true;
			}
			
// power up
			if(this.gameObject.name=="eggPower")
			{
				// Adds one power egg and flags its count for a redraw.
				menu321GoText._321TextSize=menu321GoText._321FontSize40;
				menu321GoText._321GotextStr="Got a Power Egg!";
				
				if(main._eggPowerFirst==true)
					menu321GoText._321GotextStr="Don't lose any speed with a Power-Egg!";
				
				main._eggPowerFirst=false;
				
				menu321GoText._321Update=true;
				menu321GoText._321Fader=true;
				main._eggPowerAmount++;
				main._eggPowerAmountUpdate=true;
			}
	
		}
	}
}
