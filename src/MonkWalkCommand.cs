/*
 * Moves the monk left at its stats speed until it passes a point 1.5 units beyond the castle's
 * attack curve at its height, then raises CommandComplete.
 */
using UnityEngine;


public class MonkWalkCommand : MonkCommandBase
{
    // **********************************************************
    private const float WALK_TO_OFFSET = 1.5f;
    // **********************************************************
    private Transform m_pTransform;
    private float m_fMoveToPoint;
    private float m_fMoveSpeed;
    // **********************************************************
    public MonkWalkCommand(Transform pTransform, AllEnemyData.EnemyStatistics pStatistics)
    {
        m_pTransform = pTransform;

        // The target is fixed at construction from the current y; with a curve value of 2 the
        // command completes once the monk crosses x 3.5.
        m_fMoveToPoint = WALK_TO_OFFSET + CastleController.GetExtraAttackXCurveAtYPos(m_pTransform.position.y);
        m_fMoveSpeed = pStatistics.fSpeed;
    }
    // **********************************************************
    public override void Update(float fDeltaTime)
    {
        // At speed 2, a 0.5 second frame moves it 1 unit; assigning a Vector2 sets z to 0.
        m_pTransform.position = new Vector2(m_pTransform.position.x - (fDeltaTime * m_fMoveSpeed), m_pTransform.position.y);

        if (m_pTransform.position.x < m_fMoveToPoint)
        {
            this.CommandComplete();
        }
    }
}
