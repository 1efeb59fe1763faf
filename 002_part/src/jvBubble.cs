/*
 * Recycles a rising bubble: once it is above y 5.5, a small random chance each frame moves it back
 * to y -5.5 at a new x near the centre, with a new angular drag.
 */
using System;
using UnityEngine;

[Serializable]
public class jvBubble : MonoBehaviour
{
    public jvBubble()
    {
    }
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        // Reset happens only when the bubble is above 5.5 and the per-frame roll comes in under
        // 0.0002.
        if ((this.transform.position.y <= 5.5f) 
                    || (UnityEngine.Random.value >= 0.0002f))
            return;
        var bottomY = -5.5f;
        Vector3 resetPosition = this.transform.position;
        resetPosition.y = bottomY;
        this.transform.position = resetPosition;
        // This is the difference of two values in 0..2, so x lands between -2 and 2.
        float offsetX = -(UnityEngine.Random.value * 2) + UnityEngine.Random.value * 2;
        Vector3 shiftedPosition = this.transform.position;
        shiftedPosition.x = offsetX;
        this.transform.position = shiftedPosition;
        this.rigidbody2D.angularDrag = UnityEngine.Random.value * 0.2f;
    }
    
    public virtual void Main()
    {
    }
}
