/*
 * Counts frames and loads the adInit scene on the fiftieth Update after Start, so the delay
 * depends on frame rate.
 */
using UnityEngine;

[System.Serializable]
public class QuaroRel : MonoBehaviour
{
	private int counter;
	
	public virtual void Start ()
	{
		counter = 0;
	}
	
	public virtual void Update ()
	{
		counter++;
		if (counter == 50) {
			Application.LoadLevel ("adInit");
		}
	}
	
	public static void Main ()
{
}
}
