/*
 * At start, puts this object's particle renderer on the "cavern" sorting layer.
 */
using UnityEngine;

[System.Serializable]
public class ParticleLayer : MonoBehaviour
{

	public virtual void Start ()
	{
		particleSystem.renderer.sortingLayerName = "cavern";
	}

	public virtual void Update ()
	{
	}

	public virtual void Main ()
	{
	}
}
