/*
 * Animates a loading label by frame count: frames 1 to 49 show a fixed word in white, and after
 * that three loading strings cycle.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class QuaroRelText : MonoBehaviour
{
	public int counter;
	public string Loading1;
	public string Loading2;
	public string Loading3;
	
	public QuaroRelText ()
	{
		Loading1 = "Loading...";
		Loading2 = "Loading";
		Loading3 = "Loading...";
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		var buttext = ((Text)GetComponent (typeof(Text)));
		buttext.color = Color.white;
		counter++;
		if (counter < 50) {
			buttext.text = "SolleRel";
		} else if (counter < 60) {
			buttext.text = Loading1;
		} else if (counter < 80) {
			buttext.text = Loading2;
		} else if (counter < 100) {
			buttext.text = Loading3;
			// This branch resets on the first frame it is reached (counter 80), so Loading3 shows
			// for one frame before 51 to 59 show Loading1 and 60 to 79 show Loading2 again.
			counter = 50;
		}
	}
	
	public static void Main ()
{
}
}
