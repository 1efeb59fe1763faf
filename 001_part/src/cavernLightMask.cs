/*
 * Keeps this object's x and y on the diving bell every frame, leaving its z unchanged.
 */
using UnityEngine;

[System.Serializable]
public class cavernLightMask : MonoBehaviour 
{
	public void Start()
	{
	}

	public void Update ()
	{
		Vector3 position=this.transform.position;
		position.x=bellMove._divingBell.transform.position.x;
		position.y=bellMove._divingBell.transform.position.y;
		this.transform.position=position;
	}
}
