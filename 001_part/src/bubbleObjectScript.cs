/*
 * Spawns bubble prefabs at a random x in -2.5..2.5 and y -6. It checks once every _bubbleDelay
 * frames, with probability _randomBubble, and only while fewer than _bubbleMax are alive.
 */
using UnityEngine;

[System.Serializable]
public class bubbleObjectScript : MonoBehaviour 
{
	public Transform _bubble;
	
	public int _bubbleCounter=0;
	public int _bubbleDelay=45;
	static public int _bubbleAmount=0;
	public int _bubbleMax=0;

	private float _vector3X=0;
	private float _vector3Y=0;

	
	public float _randomBubble=0.000000001f;
	public void Start()
	{
		_vector3X=this.transform.position.y;
		_vector3Y=-6;
		_bubbleAmount=0;
	}
	
	public void Update()
	{
		
		_bubbleCounter++;

		if(_bubbleCounter>=_bubbleDelay)
		{
			_bubbleCounter=0;
			float	_randomNo=Random.value;
			// With the default _bubbleMax of 0 the count test never passes, so nothing spawns
			// until the max is raised.
			if(_randomNo<_randomBubble && _bubbleAmount<_bubbleMax)
			{
				_vector3X=Random.Range(-2.5f,2.5f);
				Instantiate(_bubble, new Vector3(_vector3X,_vector3Y,0),Quaternion.identity);
				_bubbleAmount++;
			}
		}
	}
}
