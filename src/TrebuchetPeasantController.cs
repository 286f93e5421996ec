/*
 * Animates the peasant that walks with the trebuchet. Commands set its walk-forward or walk-away
 * flags and reset both to idle, and pause or resume freezes or restores the animator speed. Awake
 * caches the animator and subscribes the pause handlers.
 */
using UnityEngine;

public class TrebuchetPeasantController : SortableSprite {
    
    private const float DIST_TO_BOTTOM_OF_ENEMY = 0.4f;

    private Animator m_pAnimator;

    void Awake()
    {
        m_pAnimator = GetComponent<Animator>();

        OnPause += OnPauseCallback;
        OnResume += OnResumeCallback;
    }

    //This is set directly from the commands
    public void StartMoveForwards()
    {
        m_pAnimator.SetBool("bWalkForwards", true);
    }

    public void StartMoveBackAnim()
    {
        m_pAnimator.SetBool("bWalkAway", true);
    }

    public void SetIdle()
    {
        m_pAnimator.SetBool("bWalkAway", false);
        m_pAnimator.SetBool("bWalkForwards", false);
    }

    void OnPauseCallback()
    {
        m_pAnimator.speed = 0f;
    }

    void OnResumeCallback()
    {
        m_pAnimator.speed = 1f;
    }
}
