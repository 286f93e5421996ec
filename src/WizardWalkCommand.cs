/*
 * Walks the wizard leftward at its stat speed for a random duration, stopping early at a point
 * just in front of the castle wall for its current height. Each frame the movement is reduced by
 * the current knockback, and the command completes either when time runs out or when the next
 * unreduced step would pass the stop point.
 */
using UnityEngine;

public class WizardWalkCommand : WizardCommandBase
{
    private const float MAX_DURATION = 3f;
    private const float MIN_DURATION = 1.5f;

    private Transform m_pTransform;
    private Animator m_pAnimator;

    private float m_fFurtherPos;
    private float m_fDuration;

    private AllEnemyData.EnemyStatistics m_pStatistics;

    private EnemyMovementComponent m_pKnockback;

    public WizardWalkCommand(Transform pWizardTransform, Animator pAnimator, AllEnemyData.EnemyStatistics pStatistics, EnemyMovementComponent pKnockback)
    {
        m_pTransform = pWizardTransform;
        m_pAnimator = pAnimator;
        m_pStatistics = pStatistics;
        m_pKnockback = pKnockback;

        m_pAnimator.SetBool("bWalk", true);
        m_fFurtherPos = 0.7f + CastleController.GetExtraAttackXCurveAtYPos(m_pTransform.position.y);

        m_fDuration = Random.Range(MIN_DURATION, MAX_DURATION);
        // Rounds the duration to the nearest half second, for example 2.3 becomes 2.5 and 1.7
        // becomes 1.5.
        m_fDuration = Mathf.Round(m_fDuration * 2f) / 2f;
    }

    public override void Update(float fDeltaTime)
    {
        m_fDuration -= fDeltaTime;

        bool bEndCommand = false;
        // This position is only tested against the stop point; the actual move below uses the
        // knockback-reduced speed and is not clamped to it.
        float fTempPosX = m_pTransform.position.x - (fDeltaTime * m_pStatistics.fSpeed);

        if (fTempPosX < m_fFurtherPos)
        {
            fTempPosX = m_fFurtherPos;
            bEndCommand = true;
        }

        m_pTransform.position = new Vector2(m_pTransform.position.x - (fDeltaTime * (m_pStatistics.fSpeed - m_pKnockback.GetKnockback())), m_pTransform.position.y);
        
        if(m_fDuration <= 0)
        {
            bEndCommand = true;
        }

        if (bEndCommand)
        {
            m_pAnimator.SetBool("bWalk", false);
            CommandComplete();
        }
    }

    public override void HandleMessage(string strMessage)
    {
        switch(strMessage)
        {
            case "WizardDie":
                m_pAnimator.SetBool("bWalk", false);
                break;
        }
    }
}
