/*
 * Exposes a public call that destroys the GameObject this component sits on.
 */
using UnityEngine;

public class DestroySelfScript : MonoBehaviour
{
    //------------------------------------------------
    // 
    //------------------------------------------------
    public void DestroySelf()
    {
        Object.Destroy( gameObject );
    }
}
