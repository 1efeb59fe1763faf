/*
 * Spins its sprite 1° per frame unless time is stopped. In FixedUpdate it pulls the divingbell
 * toward its centre while the bell is in range, has fuel and is not powered.
 */
using UnityEngine;

[System.Serializable]
public class iceswirl : MonoBehaviour {

	private GameObject _divingBell;
	public int maxForce=50;
	public float maxDist=7f;
	
public virtual void Start () {
	_divingBell = GameObject.Find("divingbell");
}

public virtual void Update () {
	if (Time.timeScale == 0) return;

	var tempVector0 = transform.localEulerAngles;
	tempVector0.z = transform.localEulerAngles.z - 1;
	transform.localEulerAngles = tempVector0;
	
}

public virtual void FixedUpdate () {
	
	Vector3 outVec = transform.position-_divingBell.transform.position;
	// The distance is scaled by maxDist and compared with a tenth of the x scale. At scale 10 and
	// maxDist 7, the pull reaches 7 units.
	float dist = outVec.magnitude/maxDist;
	float collideradius = transform.localScale.x*0.1f;
	if (dist >= collideradius) return;
	if(bellMove._bellStatus == "out of fuel") return;	
	if (bellMove._bellPower == true) return;
  	// outVec points from the bell to the swirl, so this pulls the bell inward. The force peaks at
  	// 50/1000 = 0.05 at the centre and falls to 0 at the edge.
  	_divingBell.rigidbody2D.AddForce((Vector2)(outVec.normalized * maxForce * (1 - dist)/1000));
	
	}
public virtual void Main(){}
}
