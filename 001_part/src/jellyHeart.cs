/*
 * A short-lived heart effect. It is destroyed after 5 seconds, spun by a random integer torque
 * from -200 to 199, and each frame grows by 0.001 while alpha drops 0.025, so it is transparent
 * after 40 frames from opaque.
 */
using UnityEngine;

[System.Serializable]
public class jellyHeart : MonoBehaviour {
	public Vector2 _torque;
	public virtual void Start () {
	Destroy(gameObject, 5);
	
	_torque.x = Random.Range(-200, 200);
	rigidbody2D.AddTorque(_torque.x);
	}

	public virtual void Update () {
	var tempVector0 = transform.localScale;
	tempVector0.x = transform.localScale.x + 0.001f;
	transform.localScale = tempVector0;
	var tempVector1 = transform.localScale;
	tempVector1.y = transform.localScale.y + 0.001f;
	transform.localScale = tempVector1;
	Color tempcolor2 = renderer.material.color;
	tempcolor2.a = (renderer.material.color.a-0.025f);
	renderer.material.color = tempcolor2;
	}
	public virtual void Main(){}
}
