/*
 * Loads the title scene as soon as this object starts, so the scene holding it only passes
 * through.
 */
using UnityEngine;

[System.Serializable]
public class loadTitle : MonoBehaviour
{
	public virtual void Start ()
	{
		Application.LoadLevel ("title");
	}
	
	public virtual void Update ()
	{
	}
	
	public static void Main ()
{
}
}
