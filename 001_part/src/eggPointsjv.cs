/*
 * Spawns one _eggPoints instance at the shared _eggX, _eggY whenever main raises the squib flag.
 * It then clears the flag, so each request spawns exactly once.
 */
using UnityEngine;

[System.Serializable]
public class eggPointsjv : MonoBehaviour 
{
	public Transform			_eggPoints;
	static public float			_eggX;
	static public float			_eggY;	
	
	public void Update ()
	{
		if(main._eggPointsSquibFlagOn==true)
		{
			Instantiate(_eggPoints, new Vector3(_eggX,_eggY,0),Quaternion.identity);
			main._eggPointsSquibFlagOn=false;
		}  
	}
}
