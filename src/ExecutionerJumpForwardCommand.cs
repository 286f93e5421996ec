/*
 * The executioner's jump step. On creation it starts the jump animation and picks a random target
 * up or down and to the left. It eases toward that target only between the StartMove and EndMove
 * animation messages, and FinishAnim ends the step.
 */
using UnityEngine;

public class ExecutionerJumpForwardCommand : ExecutionerCommandBase
{
    private const string FINISH_ANIM = "FinishAnim";
    private const string START_MOVE = "StartMove";
    private const string END_MOVE = "EndMove";

    private const float MIN_Y = -3f;
    private const float MAX_Y = 1.5f;
    private const float MAX_JUMP_DIST_X = 9f;
    private const float MAX_JUMP_DIST_Y = 15f;
    private const float MIN_JUMP_DIST = 1f;
    private const float ANIM_LENGTH = 1.1f;
    private const float CASTLE_MIN_DIST = 0.5f;

    private Transform m_pTransform;
    private Vector2 m_pMoveToPoint;
    private Animator m_pAnimator;

    private bool m_bCanMove;

    public ExecutionerJumpForwardCommand(Transform pTransform, Animator pAnimator)
    {
        m_pTransform = pTransform;
        m_pAnimator = pAnimator;
        m_pAnimator.SetBool("bJump", true);

        ChooseJumpToPos();
    }

    private void ChooseJumpToPos()
    {
        m_pMoveToPoint = ChooseNextPosition();

        // Redraws until the target is at least one unit above or below. From y = 1.0, a draw
        // landing at 5 is clamped to 1.5, which is only 0.5 away, so it is drawn again.
        while (Mathf.Abs(m_pMoveToPoint.y - m_pTransform.position.y) < MIN_JUMP_DIST)
        {
            m_pMoveToPoint = ChooseNextPosition();
        }
    }

    public override void Update(float fDeltaTime)
    {
        if (m_bCanMove)
        {
            m_pTransform.position = Vector2.Lerp(m_pTransform.position, m_pMoveToPoint, fDeltaTime);
        }
    }

    public override void HandleMessage(string strMessage)
    {
        switch (strMessage)
        {
            case START_MOVE:
                m_bCanMove = true;
                break;
            case END_MOVE:
                m_bCanMove = false;
                break;
            case FINISH_ANIM:
                m_pAnimator.SetBool("bJump", false);
                CommandComplete();
                break;
            case ExecutionerController.FORCE_COMPLETE:
                m_pAnimator.SetBool("bJump", false);
                break;
        }
    }
    
    private Vector2 ChooseNextPosition()
    {
        // The vertical move is redrawn until its size is at least 9/4 = 2.25, then the result is
        // clamped to the band from -3 to 1.5.
        float fYMove = Random.Range(-MAX_JUMP_DIST_X, MAX_JUMP_DIST_X);
        while (Mathf.Abs(fYMove) < MAX_JUMP_DIST_X/4)
        {
            fYMove = Random.Range(-MAX_JUMP_DIST_X, MAX_JUMP_DIST_X);
        }

        float fYPos = m_pTransform.position.y + fYMove;
        fYPos = Mathf.Max(MIN_Y, fYPos);
        fYPos = Mathf.Min(MAX_Y, fYPos);
        
        float fTargetOffsetX = 0.7f + CastleController.GetExtraAttackXCurveAtYPos(fYPos) + CASTLE_MIN_DIST;

        // The horizontal move is drawn leftward, between 3.75 and 15 units, before the castle
        // limit below is applied.
        float fXMove = Random.Range(-MAX_JUMP_DIST_Y, 0f);
        while (Mathf.Abs(fXMove) < MAX_JUMP_DIST_Y / 4)
        {
            fXMove = Random.Range(-MAX_JUMP_DIST_Y, 0f);
        }

        float fXPos = m_pTransform.position.x + fXMove;
        // The target never goes left of 0.7, plus the castle's extra offset at the new height,
        // plus 0.5.
        fXPos = Mathf.Max(fXPos, fTargetOffsetX);

        return new Vector2(fXPos, fYPos);
    }
}
