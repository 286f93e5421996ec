/*
 * Brings the wizard in on its cloud, moving it through the movement component each frame until its
 * x position drops below 20, then clears the cloud flag and completes. A die message clears the
 * flag without completing.
 */
using UnityEngine;

public class WizardWalkToAttackAreaCommand : WizardCommandBase
{
    private Transform m_pTransform;
    private Animator m_pAnimator;
    private EnemyMovementComponent m_pMovement;

    public WizardWalkToAttackAreaCommand(Transform pTransform, Animator pAnimator, EnemyMovementComponent pMovement)
    {
        m_pTransform = pTransform;
        m_pMovement = pMovement;
        m_pAnimator = pAnimator;

        pAnimator.SetBool("bCloud", true);
    }

    public override void Update(float fDeltaTime)
    {
        m_pMovement.Move(1f, fDeltaTime);

        if (m_pTransform.position.x < 20f)
        {
            m_pAnimator.SetBool("bCloud", false);
            CommandComplete();
        }
    }

    public override void HandleMessage(string strMessage)
    {
        switch (strMessage)
        {
            case "WizardDie":
                m_pAnimator.SetBool("bCloud", false);
                break;
        }
    }
}
