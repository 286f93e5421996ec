/*
 * Waits until the animator's cloud layer has reached its "Empty" state, then sets the dead flag
 * once; checking the bool first stops it being set again each frame.
 */
using UnityEngine;

public class WizardDieCommand : WizardCommandBase
{
    private const int CLOUD_LAYER = 2;

    private Animator m_pAnimator;

    public WizardDieCommand(Animator pAnimator)
    {
        m_pAnimator = pAnimator;
    }

    public override void Update(float fDeltaTime)
    {
        if (!m_pAnimator.GetBool("bDead"))
        {
            if (m_pAnimator.GetCurrentAnimatorStateInfo(CLOUD_LAYER).IsName("Empty"))
            {
                m_pAnimator.SetBool("bDead", true);
            }
        }
    }
}
