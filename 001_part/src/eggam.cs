/*
 * Shows eggs collected against the level total in a UI Text, redrawing only when _eggsUpdate is
 * set. Start publishes this level's total to main.
 */
using UnityEngine;

[System.Serializable]
public class eggam : MonoBehaviour 
{
	
	static public int		_eggs;	
	static public bool		_eggsUpdate=true;
	
	public int			_eggsRemaining=4;
	
	public void Start()
	{
		main._eggTotalLevelCount=_eggsRemaining;
	}
	
	public void Update()
	{
		
		if(_eggsUpdate==false)
			return;
		
		UnityEngine.UI.Text text = null;
		text = (UnityEngine.UI.Text)GetComponent(typeof(UnityEngine.UI.Text));
		string	_eggSTILL=main._eggGotinLevelCount.ToString();
		string	_eggLEFT=_eggsRemaining.ToString();
		// With 2 eggs collected out of 4, the text reads "2-4".
		text.text=_eggSTILL+"-"+_eggLEFT;
		
		_eggsUpdate=false;
		
	}	
}
