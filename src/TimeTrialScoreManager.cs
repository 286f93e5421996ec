/*
 * Scores a time trial by elapsed time: the timer grows by each frame's time while not paused, and
 * that time in seconds is the score. Enemy and castle hits use the base class's no-ops.
 */
using UnityEngine;

public class TimeTrialScoreManager : ScoreManager
{
    private float m_fTimer;

    //------------------------------------------------
    // 
    //------------------------------------------------
    private void Update()
    {
        if ( !m_bIsPaused )
        {
            m_fTimer += Time.deltaTime;
        }
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public float GetTime()
    {
        return m_fTimer;
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public override float GetScore()
    {
        return GetTime();
    }
}
