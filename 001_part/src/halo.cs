/*
 * While main._haloUpdate is set, grows this object by 0.1 on x and y each frame and keeps it
 * centred on the divingbell. main._haloCounter counts down frames; at zero it clears the flag and
 * deactivates the object found as "halo".
 */
using UnityEngine;

[System.Serializable]
public class halo : MonoBehaviour {

	public GameObject _divingBell;
	public GameObject _halo;
	
public virtual void Start () {

	_divingBell = GameObject.Find("divingbell");
	_halo = GameObject.Find("halo");
}

public virtual void Update () {
	if (main._haloUpdate == false) return;
	
	var tempVector0 = transform.localScale;
	tempVector0.x = transform.localScale.x + 0.1f;
	transform.localScale = tempVector0;
	var tempVector1 = transform.localScale;
	tempVector1.y = transform.localScale.y + 0.1f;
	transform.localScale = tempVector1;
	
	// The == 0 test stops the growth after as many frames as the counter held. For example, 30
	// frames adds 3 to each axis.
	main._haloCounter -= 1;
	if (main._haloCounter == 0)
	{
		main._haloUpdate = false;
		_halo.SetActive(false);
	}

	var tempVector2 = transform.position;
	tempVector2.x = _divingBell.transform.position.x;
	transform.position = tempVector2;
	var tempVector3 = transform.position;
	tempVector3.y = _divingBell.transform.position.y;
	transform.position = tempVector3;
}
public virtual void Main(){}
}
