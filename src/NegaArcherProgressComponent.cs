/*
 * Maps the archer's remaining health fraction to a speed multiplier and a pattern order. Below
 * 85%, 50% and 25% the speed becomes 1.2, 1.5 and 2.0, and the pattern becomes medium, hard and
 * hard-plus; at 85% or above nothing changes, starting from 1 and easy. A new pattern object is
 * created only when the tier differs from the current one, so the controller can detect a change
 * by reference.
 */
using UnityEngine;

public class NegaArcherProgressComponent
{
    const float SPEED_UPGRADE_1_THRESHOLD = 0.85f;
    const float SPEED_UPGRADE_2_THRESHOLD = 0.5f;
    const float SPEED_UPGRADE_3_THRESHOLD = 0.25f;

    const float SPEED_UPGRADE_1 = 1.2f;
    const float SPEED_UPGRADE_2 = 1.5f;
    const float SPEED_UPGRADE_3 = 2.0f;

    private int m_iFullHealth;
    private float m_fSpeed;
    private Animator m_pAnimator;
    private NegaArcherPatternOrderBase m_pCurrentPattern;

    public NegaArcherProgressComponent( int iFullHealth, Animator pAnimator )
    {
        m_iFullHealth = iFullHealth;
        m_pAnimator = pAnimator;
        m_fSpeed = 1;

        m_pCurrentPattern = new NegaArcherPatternOrderEasy();
    }

    public void Update(int iCurrentHealth)
    {
        // The float casts avoid integer division, which would give 0 for any health below full.
        // For example, 40 of 100 gives 0.4, which is under 0.5 but not under 0.25, so the speed
        // becomes 1.5 with the hard pattern.
        float fHealthPercent = (float)iCurrentHealth / (float)m_iFullHealth;

        UpdateSpeed(fHealthPercent);

        // Speed is updated before this early return, so a hit within the same tier still refreshes
        // it.
        if (fHealthPercent < SPEED_UPGRADE_3_THRESHOLD)
        {
            if (m_pCurrentPattern is NegaArcherPatternOrderHardPlus)
            {
                return;
            }
            m_pCurrentPattern = new NegaArcherPatternOrderHardPlus();
        }
        else if (fHealthPercent < SPEED_UPGRADE_2_THRESHOLD)
        {
            if (m_pCurrentPattern is NegaArcherPatternOrderHard)
            {
                return;
            }
            m_pCurrentPattern = new NegaArcherPatternOrderHard();
        }
        else if (fHealthPercent < SPEED_UPGRADE_1_THRESHOLD)
        {
            if (m_pCurrentPattern is NegaArcherPatternOrderMedium)
            {
                return;
            }
            m_pCurrentPattern = new NegaArcherPatternOrderMedium();
        }
    }

    private void UpdateSpeed(float fHealthPercent)
    {
        if (fHealthPercent < SPEED_UPGRADE_3_THRESHOLD)
        {
            m_fSpeed = SPEED_UPGRADE_3;
        }
        else if (fHealthPercent < SPEED_UPGRADE_2_THRESHOLD)
        {
            m_fSpeed = SPEED_UPGRADE_2;
        }
        else if (fHealthPercent < SPEED_UPGRADE_1_THRESHOLD)
        {
            m_fSpeed = SPEED_UPGRADE_1;
        }

        // Setting the animator speed to the same multiplier keeps animations in step with the
        // scaled command timing.
        m_pAnimator.speed = m_fSpeed;
    }

    public float GetSpeed()
    {
        return m_fSpeed;
    }

    public NegaArcherPatternOrderBase GetCurrentPattern()
    {
        return m_pCurrentPattern;
    }
}
