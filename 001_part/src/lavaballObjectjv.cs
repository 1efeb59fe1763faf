/*
 * Each frame, with probability _randomBlast, spawns _lavaball at the fixed world point (_vector3X,
 * _vector3Y, 0). For example, 0.01 averages one ball per 100 frames.
 */
using UnityEngine;

[System.Serializable]
public class lavaballObjectjv : MonoBehaviour {
	public Transform _lavaball;
	public float _vector3X;
	public float _vector3Y;
	public float _randomBlast;

public virtual void Start () {

}

public virtual void Update () {
	
	if (Random.value < _randomBlast) Instantiate(_lavaball, new Vector3(_vector3X, _vector3Y, 0), Quaternion.identity);
	
}
public virtual void Main(){}
}
