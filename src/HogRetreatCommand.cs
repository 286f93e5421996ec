/*
 * Moves the hog back toward larger x after its attack. It stops once it is RETREAT_AMOUNT past the
 * castle curve at its height, and it moves only on frames where the movement component allows
 * motion.
 */
using UnityEngine;

public class HogRetreatCommand : HogCommandBase 
{
    private Transform m_pTransform;
    private Animator m_pAnimator;
    private AllEnemyData.EnemyStatistics m_pStatistics;
    private EnemyMovementComponent m_pKnockback;
    private float m_fMoveToPos;
    private const float RETREAT_AMOUNT = 15.0f;

    public HogRetreatCommand(Transform pTransform, Animator pAnimator, AllEnemyData.EnemyStatistics pStatistics, EnemyMovementComponent pKnockback)
    {
        m_pTransform = pTransform;
        m_pAnimator = pAnimator;
        m_pStatistics = pStatistics;
        m_pKnockback = pKnockback;

        m_pAnimator.SetBool("bRetreat", true);
        // Target example: a curve value of 3 at this height gives a stop point of 18.
        m_fMoveToPos = CastleController.GetExtraAttackXCurveAtYPos(m_pTransform.position.y) + RETREAT_AMOUNT;
    }

    public override void Update(float fDeltaTime)
    {
        if(m_pKnockback.CanMove())
        {
            // Speed is the base speed plus the knockback value. For example, fSpeed 2, knockback 1
            // and a 0.5 s frame move the hog 1.5 units along x.
            m_pTransform.position = new Vector2(m_pTransform.position.x + fDeltaTime * (m_pStatistics.fSpeed + m_pKnockback.GetKnockback()), m_pTransform.position.y);

            //When retreat is complete, switch command
            if(m_pTransform.position.x > m_fMoveToPos)
            {
                m_pAnimator.SetBool("bRetreat", false);
                // Completes on the first allowed frame that ends past the target; frames where
                // CanMove is false never check the target.
                CommandComplete();
            }
        }
    }

    public override void HandleMessage(string strMessage)
    {
        switch (strMessage)
        {
            case(HogController.HOG_DIE_MESSAGE):
            {
                m_pAnimator.SetBool("bRetreat", true);
                break;
            }
        }
    }

}
