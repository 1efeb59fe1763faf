/*
 * Closes the score tally by loading the LevelLoader scene when CloseTally is called; Start and
 * Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class mainScoreTally : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void CloseTally ()
	{
		Application.LoadLevel ("LevelLoader");
	}
	
	public static void Main ()
{
}
}
