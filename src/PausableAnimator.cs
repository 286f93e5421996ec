/*
 * Freezes an Animator while a pausable object is paused by subscribing to its pause and resume
 * events, saving the speed on pause and restoring it on resume.
 */
using UnityEngine;

public class PausableAnimator
{
    float m_fAnimSpeed;
    Animator m_pAnimator;

    //------------------------------------------------
    // 
    //------------------------------------------------
    public PausableAnimator( PausableObject pPausable, Animator pAnim )
    {
        m_pAnimator   = pAnim;
        // A resume with no earlier pause sets the speed to 1.
        m_fAnimSpeed  = 1.0f;

        pPausable.OnPause  += OnPauseCallback;
        pPausable.OnResume += OnResumeCallback;
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    private void OnPauseCallback()
    {
        // Pauses must alternate with resumes, because each pause overwrites the saved speed with
        // the current one.
        m_fAnimSpeed = m_pAnimator.speed;
        m_pAnimator.speed = 0.0f;
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    private void OnResumeCallback()
    {
        m_pAnimator.speed = m_fAnimSpeed;
    }
}
