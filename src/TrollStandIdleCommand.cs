/*
 * Holds a troll in one of several numbered idle animations for three seconds, counting down in
 * Update, then clears that animator flag and reports completion. The flag name is built from the
 * idle type, so ClearUp resets the same flag the constructor set.
 */
using UnityEngine;

public class TrollStandIdleCommand : TrollCommandBase
{
    private const float IDLE_TIME = 3f;

    private float m_fIdleTimeRemaining;

    private Animator m_pAnimator;
    private int m_iIdleType;

    public TrollStandIdleCommand(Animator pAnimator, int iIdleType)
    {
        m_pAnimator = pAnimator;
        m_iIdleType = iIdleType;

        m_fIdleTimeRemaining = IDLE_TIME;

        m_pAnimator.SetBool("bIdle" + iIdleType, true);
    }

    private void Complete()
    {
        ClearUp();
        CommandComplete();
    }

    public override void Update(float fDeltaTime)
    {
        m_fIdleTimeRemaining -= fDeltaTime;

        if (m_fIdleTimeRemaining <= 0)
        {
            Complete();
        }
    }

    public override void ClearUp()
    {
        m_pAnimator.SetBool("bIdle" + m_iIdleType, false);
    }
}
