/*
 * Reacts to 2D collisions: hits from artifact or cavern objects only play the sound, while any
 * other hit makes the rigidbody dynamic, and a divingbell hit also plays the sound and adds 0.01
 * to barDamagejv's shared damage.
 */
using UnityEngine;

[System.Serializable]
public class plankPrefabjv : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void OnCollisionEnter2D (Collision2D coll)
	{
		if (coll.gameObject.tag == "artifact" || coll.gameObject.tag == "cavern" || coll.gameObject.tag == "cavern") {
			if (!audio.isPlaying) {
				audio.Play ();
			}
		} else {
			if (coll.gameObject.tag == "divingbell") {
				if (!audio.isPlaying) {
					audio.Play ();
				}
				barDamagejv._damage += 0.01F;
			}
			rigidbody2D.isKinematic = false;
		}
	}
	
	public static void Main ()
{
}
}
