/*
 * Holding state for the horn blower. The stop flag is set once, and each frame the command
 * re-applies the speed buff, so enemies moving into or out of range gain or lose it. On the die
 * message it clears the flag and strips the buff from every enemy.
 */
using UnityEngine;

public class HornBlowerStopCommand : HornBlowerCommandBase 
{
    private Animator m_pAnimator;
    private Transform m_pTransform;

    public HornBlowerStopCommand(Transform pTransform, Animator pAnimator)
    {
        m_pTransform = pTransform;
        m_pAnimator = pAnimator;

        m_pAnimator.SetBool("bStop", true);
    }

    public override void Update(float fDeltaTime)
    {
        EnableSpeedBoost(m_pTransform, true);
    }

    public override void HandleMessage(string strMessage)
    {
        switch (strMessage)
        {
            case(HornBlowerController.HORN_BLOWER_DIE_MESSAGE):
            {
                m_pAnimator.SetBool("bStop", false);
                EnableSpeedBoost(m_pTransform, false);
                break;
            }
        }
    }
}
