/*
 * Handles leaving the help screen: Escape, Q and backtotitle load the title scene, and quitGame
 * closes the application.
 */
using UnityEngine;

[System.Serializable]
public class helpMain : MonoBehaviour
{
	
	public virtual void Update ()
	{
		var here = true;
		bool q = Input.GetKeyDown (KeyCode.Q);
		if (Input.GetKeyDown (KeyCode.Escape) || q == here) {
			Application.LoadLevel ("title");
		}
	}
	
	public virtual void quitGame ()
	{
		Application.Quit ();
	}
	
	public virtual void backtotitle ()
	{
		Application.LoadLevel ("title");
	}
	
	public static void Main ()
{
}
}
