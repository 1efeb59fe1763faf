/*
 * Title screen that loads SceneLoadScreen on the first frame where the horizontal or vertical
 * input axis reads nonzero.
 */
using System;
using UnityEngine;

[Serializable]
public class title : MonoBehaviour
{
    public title()
    {
    }
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        var axis = UnityEngine.Input.GetAxis("Horizontal");
        var vertical = UnityEngine.Input.GetAxis("Vertical");
        // Only an exact zero on both axes keeps the title showing.
        if ((axis == 0) 
                    && (vertical == 0))
            return;
        Application.LoadLevel("SceneLoadScreen");
    }
    
    public virtual void Main()
    {
    }
}
