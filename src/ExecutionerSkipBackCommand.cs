/*
 * Step that jumps the executioner five units right of where it stood when created, easing there
 * each frame while movement is allowed. It can start only within attack reach of the castle at its
 * height, and FinishAnim clears bAttack and ends it.
 */
using UnityEngine;

public class ExecutionerSkipBackCommand : ExecutionerCommandBase
{
    private const string FINISH_ANIM = "FinishAnim";

    private const float JUMP_AMOUNT = 5f;

    private Transform m_pTransform;
    private Animator m_pAnimator;
    private Vector2 m_pJumpToPos;
    private EnemyMovementComponent m_pMovement;

    public ExecutionerSkipBackCommand(Transform pTransform, Animator pAnimator, EnemyMovementComponent pMovement)
    {
        m_pTransform = pTransform;
        m_pAnimator = pAnimator;
        m_pMovement = pMovement;

        SetUpJumpPos();
    }

    public override bool CanExecute()
    {
        // Same reach test as the attack step: 0.7, plus the castle's extra offset, plus 0.75.
        float fTarget = 0.7f + CastleController.GetExtraAttackXCurveAtYPos(m_pTransform.position.y) + 0.75f;

        if (m_pTransform.position.x < fTarget)
        {
            return true;
        }

        return false;
    }

    private void SetUpJumpPos()
    {
        m_pJumpToPos = new Vector2(m_pTransform.position.x + JUMP_AMOUNT, m_pTransform.position.y);
    }

    public override void HandleMessage(string strMessage)
    {
        switch (strMessage)
        {
            case FINISH_ANIM:
                m_pAnimator.SetBool("bAttack", false);
                CommandComplete();
                break;
            // A forced ending clears the animation without raising CommandComplete.
            case ExecutionerController.FORCE_COMPLETE:
                m_pAnimator.SetBool("bAttack", false);
                break;
        }
    }

    public override void Update(float fDeltaTime)
    {
        if (m_pMovement.CanMove())
        {
            // Adjusted lerp function to become movement towards point
            m_pTransform.position = Vector2.Lerp(m_pTransform.position, m_pJumpToPos, fDeltaTime);
        }
    }
}
