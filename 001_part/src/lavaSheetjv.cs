/*
 * Flickers the sheet's alpha, acting only when the counter passes _lavaSheetReset, which is every
 * 101 frames at the default of 100.
 */
using UnityEngine;

[System.Serializable]
public class lavaSheetjv : MonoBehaviour {

 float _coloraDirection = 0.005f;
 int _lavaSheetCount;
 public int _lavaSheetReset=100;
 
public virtual void Start () {

}

public virtual void Update () {

 _lavaSheetCount += 1;
 if (_lavaSheetCount <= _lavaSheetReset) return;
 _lavaSheetCount = 0;

  // Alpha past either bound is clamped to that bound. A new random step of size 0.05 to 0.1 is
  // then chosen to head back, negative from 1 and positive from 0. The first step is 0.005.
  if (renderer.material.color.a > 1) {
  	int tempintvalue1 = 1;
  	var tempcolor4 = renderer.material.color;
	tempcolor4.a = tempintvalue1;
	renderer.material.color = tempcolor4;
	_coloraDirection = -Random.Range(.1f, .05f);
	}
	
 if (renderer.material.color.a < 0) {
 	int tempintvalue2 = 0;
  	var tempcolor5 = renderer.material.color;
	tempcolor5.a = tempintvalue2;
	renderer.material.color = tempcolor5;
	_coloraDirection = Random.Range(.1f, .05f);
	}
 
   float tempfloatvar1 = renderer.material.color.a + _coloraDirection;
   var tempcolor6 = renderer.material.color;
	tempcolor6.a = tempfloatvar1;
	renderer.material.color = tempcolor6;

}
public virtual void Main(){}
}
