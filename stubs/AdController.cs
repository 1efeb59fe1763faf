// Stand-in for the ad service's controller (an ad network's plug-in is not rebuilt). It shows no
// ad: it records the location it was asked for and, as a closed ad would, lets the game go on to
// the title scene.
using UnityEngine;

public class AdController : MonoBehaviour
{
	public string _shownLocation;

	public void ShowAdChartboost (string location)
	{
		_shownLocation = location;
		Application.LoadLevel ("title");
	}
}
