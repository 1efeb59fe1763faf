/*
 * A lava ball that plays its sound, gets a tiny torque and is destroyed after 5 seconds. Each
 * frame it raises gravityScale by 0.025, from 0 reaching 0.25 in about 10 frames. Below y=-2 it
 * fades by 0.05 per frame and is destroyed once alpha is negative.
 */
using UnityEngine;

[System.Serializable]
public class lavaBallPrefabjv : MonoBehaviour {
	public float _torque = 0.00000000000000001f;
	public virtual void Start () {
		audio.Play();
	Destroy(gameObject, 5);
	
	rigidbody2D.AddTorque(_torque);
	}

public virtual void Update () {

	if (rigidbody2D.gravityScale != -0.01f && rigidbody2D.gravityScale < 0.25f)
		rigidbody2D.gravityScale = rigidbody2D.gravityScale + 0.025f;
	
	if (transform.position.y >= -2) return;
		
	float tempfloatvar1 = renderer.material.color.a - 0.05f;
	var tempcolor3 = renderer.material.color;
	tempcolor3.a = tempfloatvar1;
	renderer.material.color = tempcolor3;
	
	if (renderer.material.color.a >= 0) return;
		Destroy(gameObject);
}
public virtual void Main(){}
}
