/*
 * Destroys this object's parent GameObject on request; its children, this object among them, go
 * with it.
 */
using UnityEngine;

public class DestroyParentScript : MonoBehaviour
{
    //------------------------------------------------
    // 
    //------------------------------------------------
    public void DestroySelf()
    {
        Object.Destroy( transform.parent.gameObject );
    }
}
