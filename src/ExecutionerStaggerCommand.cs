/*
 * Step that waits out knockback. It ends on the first Update in which the movement component
 * allows motion, and a forced ending only clears bKnockBack.
 */
using UnityEngine;

public class ExecutionerStaggerCommand : ExecutionerCommandBase
{
    private Animator m_pAnim;
    private EnemyMovementComponent m_pMovement;

    public ExecutionerStaggerCommand(Animator pAnim, EnemyMovementComponent pMovement)
    {
        m_pAnim = pAnim;
        m_pMovement = pMovement;
    }

    public override void Update(float fDeltaTime)
    {
        if (m_pMovement.CanMove())
        {
            CommandComplete();
        }
    }

    public override void HandleMessage(string strMessage)
    {
        switch (strMessage)
        {
            case ExecutionerController.FORCE_COMPLETE:
                m_pAnim.SetBool("bKnockBack", false);
                break;
        }
    }
}
