/*
 * Displays the text set by ChickenTalkActions: once the static _talkUpdate flag is true, each
 * Update reapplies the shared string and font size, so later string changes appear on the next
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class TalkBubbleText : MonoBehaviour
{
	[System.NonSerialized]
	public static string _bubbletextStr = string.Empty;
	[System.NonSerialized]
	public static bool _talkUpdate = false;
	[System.NonSerialized]
	public static int _bubbleFontSize60 = 25;
	
	public virtual void Update ()
	{
		var here = true;
		if (_talkUpdate != here) {
			return;
		}
		var buttext = ((Text)GetComponent (typeof(Text)));
		buttext.fontSize = _bubbleFontSize60;
		buttext.text = _bubbletextStr;
	}
	
	public static void Main ()
{
}
}
