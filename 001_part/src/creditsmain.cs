/*
 * Returns from the credits to the title scene, either on Escape or Q during Update or through
 * BacktoTitle2.
 */
using UnityEngine;

[System.Serializable]
public class creditsmain : MonoBehaviour
{
	
	public virtual void Update ()
	{
		var here = true;
		bool q = Input.GetKeyDown (KeyCode.Q);
		if (Input.GetKeyDown (KeyCode.Escape) || q == here) {
			Application.LoadLevel ("title");
		}
	}
	
	public virtual void BacktoTitle2 ()
	{
		Application.LoadLevel ("title");
	}
	
	public static void Main ()
{
}
}
