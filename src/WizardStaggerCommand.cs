/*
 * Holds the wizard while its movement component reports it cannot move, completing as soon as
 * movement is allowed again. The die message clears the knock-back animation flag, which this
 * command never sets itself.
 */
using UnityEngine;

public class WizardStaggerCommand : WizardCommandBase
{
    private Animator m_pAnim;
    private EnemyMovementComponent m_pMovement;

    public WizardStaggerCommand(Animator pAnim, EnemyMovementComponent pMovement)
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
        switch(strMessage)
        {
            case "WizardDie":
                m_pAnim.SetBool("bKnockBack", false);
                break;
        }
    }
}
