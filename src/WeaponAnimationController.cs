using UnityEngine;
using System;

/*
 * Basic animation controller for animating weapons moving through the air
 */
public class WeaponAnimationController : PausableObject
{
    public Action FinishFallAnim = delegate { };

    protected Animator m_pAnim;

    private void Start()
    {
        m_pAnim = GetComponent<Animator>();
        OnPause += PauseCallback; 
        OnResume += ResumeCallback;
    }

    public virtual void Drop()
    {
        // Clearing this flag in FinishDropAnim lets a reused weapon start its next flight cleanly.
        m_pAnim.SetBool("bEndOfFlight", true);
    }

    /*
     * Called from animation event in weapon drop animation
     */
    public void FinishDropAnim()
    {
        m_pAnim.SetBool("bEndOfFlight", false);

        FinishFallAnim();
    }

    public virtual void HitPlayer()
    {
        m_pAnim.SetBool("bHit", true);
    }

    public void TurnOffCollider() // this is only called after a sword projectile becomes nothing but a particle system
    {
        GetComponent<Collider2D>().enabled = false;
    }

    private void PauseCallback()
    {
        m_pAnim.speed = 0;
    }

    private void ResumeCallback()
    {
        m_pAnim.speed = 1;
    }
}
