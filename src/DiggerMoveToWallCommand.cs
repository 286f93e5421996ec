/*
 * Moves a digger left toward the castle, pausing now and then to pop out. In the Move state it
 * shifts x by speed times delta time and counts down a random timer of 2.5 to 5 seconds. Reaching
 * the target x completes the command, while the timer running out starts the pop-out animation and
 * switches to Look. Look does nothing until an AnimationComplete message clears the pop-out flag,
 * picks a new timer and resumes moving.
 */
using UnityEngine;

public class DiggerMoveToWallCommand : DiggerCommandBase {

    const string ANIMATION_COMPLETE = "AnimationComplete";
    const float MIN_TIME_BETWEEN_LOOKS = 2.5f;
    const float MAX_TIME_BETWEEN_LOOKS = 5f;

    enum State { Move, Look }

    Transform m_pTransform;
    float m_fMoveToPoint;
    AllEnemyData.EnemyStatistics m_pStatistics;
    Animator m_pAnimator;

    State m_eState;
    float m_fTimeUntilNextLook;

    public DiggerMoveToWallCommand(Transform pTransform, Animator pAnimator, AllEnemyData.EnemyStatistics pStatistics)
    {
        m_pTransform = pTransform;
        m_pAnimator = pAnimator;
        m_pStatistics = pStatistics;
        m_eState = State.Move;

        // The stop point is the attack offset plus the castle's extra x at the digger's current y,
        // so where the digger stops depends on its height.
        m_fMoveToPoint = DiggerController.ATTACK_OFFSET + CastleController.GetExtraAttackXCurveAtYPos(m_pTransform.position.y);

        ChooseNextPopUpTime();
    }

    void ChooseNextPopUpTime()
    {
        // Random.Range with floats can return any value from 2.5 to 5, including both ends.
        m_fTimeUntilNextLook = Random.Range(MIN_TIME_BETWEEN_LOOKS, MAX_TIME_BETWEEN_LOOKS);
    }

    public override void Update(float fDeltaTime)
    {
        switch (m_eState)
        {
            case State.Move:
                m_pTransform.position = new Vector2(m_pTransform.position.x - fDeltaTime * m_pStatistics.fSpeed, m_pTransform.position.y);
                m_fTimeUntilNextLook -= fDeltaTime;

                if(m_pTransform.position.x < m_fMoveToPoint)
                {
                    CommandComplete();
                }
                else if (m_fTimeUntilNextLook <= 0)
                {
                    m_pAnimator.SetBool("bPopOut", true);
                    m_eState = State.Look;
                }
                break;
        }
    }

    public override void HandleMessage(string strMessage)
    {
        switch (strMessage)
        {
            case DiggerController.DIGGER_DIE_MESSAGE:
                m_pAnimator.SetBool("bPopOut", false);
                break;

            case ANIMATION_COMPLETE:
                m_pAnimator.SetBool("bPopOut", false);
                ChooseNextPopUpTime();
                m_eState = State.Move;
                break;
        }
    }
}
