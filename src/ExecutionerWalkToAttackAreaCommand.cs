/*
 * Opening step: it walks at speed 1 with the walk animation on, and clears the animation and ends
 * once x is below 20. A forced ending clears the animation without completing.
 */
using UnityEngine;

public class ExecutionerWalkToAttackAreaCommand : ExecutionerCommandBase
{
    private Transform m_pTransform;
    private EnemyMovementComponent m_pMovement;
    private Animator m_pAnimator;

    public ExecutionerWalkToAttackAreaCommand(Transform pTransform, Animator pAnimator, EnemyMovementComponent pMovement)
    {
        m_pTransform = pTransform;
        m_pAnimator = pAnimator;
        m_pMovement = pMovement;

        m_pAnimator.SetBool("bWalk", true);
    }

    public override void Update(float fDeltaTime)
    {
        // Movement runs before the check, so the frame that crosses x = 20 is the one that ends
        // the step.
        m_pMovement.Move(1f, fDeltaTime);

        if (m_pTransform.position.x < 20f)
        {
            m_pAnimator.SetBool("bWalk", false);
            CommandComplete();
        }
    }

    public override void HandleMessage(string strMessage)
    {
        switch (strMessage)
        {
            case ExecutionerController.FORCE_COMPLETE:
                m_pAnimator.SetBool("bWalk", false);
                break;
        }
    }
}
