/*
 * On Start, makes the sibling Animator follow this object's pause and resume calls.
 */
using UnityEngine;

public class PausableAnimatorMono : PausableObject
{
    //------------------------------------------------
    // 
    //------------------------------------------------
    private void Start()
    {
        new PausableAnimator( this, GetComponent<Animator>() );
    }
}
