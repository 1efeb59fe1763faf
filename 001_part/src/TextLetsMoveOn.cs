/*
 * Shows a yellow continue prompt: Start blanks the Text, and from the second Update on the prompt
 * is written every frame.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class TextLetsMoveOn : MonoBehaviour
{
	private int counter;
	
	public virtual void Start ()
	{
		counter = 0;
		var buttext = ((Text)GetComponent (typeof(Text)));
		buttext.text = string.Empty;
	}
	
	public virtual void Update ()
	{
		counter++;
		if (counter > 1) {
			var buttext = ((Text)GetComponent (typeof(Text)));
			buttext.color = Color.yellow;
			buttext.text = "Tap screen to continue...";
		}
	}
	
	public static void Main ()
{
}
}
