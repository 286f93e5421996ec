/*
 * Walks the horn blower left at its stat speed while buffing the enemies around it each frame, and
 * ends at x = 10.
 */
using UnityEngine;

public class HornBlowerWalkCommand : HornBlowerCommandBase 
{
    private Transform m_pTransform;
    private Animator m_pAnimator;
    private AllEnemyData.EnemyStatistics m_pStatistics;
    private const float MOVE_TO_POS = 10.0f;

    public HornBlowerWalkCommand(Transform pTransform, Animator pAnimator, AllEnemyData.EnemyStatistics pStatistics)
    {
        m_pTransform = pTransform;
        m_pAnimator = pAnimator;
        m_pStatistics = pStatistics;

        m_pAnimator.SetBool("bWalk", true);
    }

    public override void Update(float fDeltaTime)
    {
        //Move
        m_pTransform.position = new Vector2(m_pTransform.position.x - fDeltaTime * m_pStatistics.fSpeed, m_pTransform.position.y);

        //Buff enemies in range
        EnableSpeedBoost(m_pTransform, true);

        //When complete, switch command
        if(m_pTransform.position.x < MOVE_TO_POS)
        {
            //Snap
            m_pTransform.position = new Vector2(MOVE_TO_POS, m_pTransform.position.y);

            //Disable speed boost
            EnableSpeedBoost(m_pTransform, false);
            // The buff has just been removed from every enemy. The next command re-applies it in
            // its own update.
            m_pAnimator.SetBool("bWalk", false);
            CommandComplete();
        }
    }

    public override void HandleMessage(string strMessage)
    {
        switch (strMessage)
        {
            case(HornBlowerController.HORN_BLOWER_DIE_MESSAGE):
            {
                m_pAnimator.SetBool("bWalk", false);
                EnableSpeedBoost(m_pTransform, false);
                break;
            }
        }
    }
}
