/*
 * Title screen menu: Escape or Q quits, and each public method is a menu action that either quits
 * or loads one named scene (help, credits, options or the level loader).
 */
using UnityEngine;

[System.Serializable]
public class titleMain : MonoBehaviour
{
	
	public virtual void Update ()
	{
		var here = true;
		bool q = Input.GetKeyDown (KeyCode.Q);
		if (Input.GetKeyDown (KeyCode.Escape) || q == here) {
			quitGame ();
		}
	}
	
	public virtual void quitGame ()
	{
		Application.Quit ();
	}
	
	public virtual void loadFinalAd ()
	{
		Application.Quit ();
	}
	
	public virtual void MenuPanelHelpOn ()
	{
		Application.LoadLevel ("HelpScreen");
	}
	
	public virtual void loadLevelLoaderSingleMission ()
	{
		Application.LoadLevel ("LevelLoader_AdBuddizLoader");
	}
	
	public virtual void MenuCreditsOn ()
	{
		Application.LoadLevel ("credits");
	}
	
	public virtual void MenuOptionsOn ()
	{
		Application.LoadLevel ("options");
	}
	
	public static void Main ()
{
}
}
