/*
 * Lets components be paused and resumed: each call sets a flag that subclasses can read, then
 * invokes its event.
 */
using UnityEngine;

public class PausableObject : MonoBehaviour
{
    /// <summary>
    /// Both events start as no-op delegates, so invoking them needs no null check.
    /// </summary>
    public System.Action OnPause  = new System.Action( () => { } );
    public System.Action OnResume = new System.Action( () => { } );

    protected bool m_bIsPaused;

    //------------------------------------------------
    // 
    //------------------------------------------------
    public virtual void Pause()
    {
        m_bIsPaused = true;
        OnPause();
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public virtual void Resume()
    {
        m_bIsPaused = false;
        OnResume();
    }
}
