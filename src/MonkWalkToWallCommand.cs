/*
 * Same leftward walk as MonkWalkCommand, but the stopping x and the speed come from the caller
 * instead of the castle curve and the stats.
 */
using UnityEngine;


public class MonkWalkToWallCommand : MonkCommandBase
{
    // **********************************************************
    private Transform m_pTransform;
    private float m_fMoveToPoint;
    private float m_fMoveSpeed;
    // **********************************************************
    public MonkWalkToWallCommand(Transform pTransform, float fMoveToPoint, float fMoveSpeed)
    {
        m_pTransform = pTransform;
        m_fMoveToPoint = fMoveToPoint;
        m_fMoveSpeed = fMoveSpeed;
    }
    // **********************************************************
    public override void Update(float fDeltaTime)
    {
        m_pTransform.position = new Vector2(m_pTransform.position.x - (fDeltaTime * m_fMoveSpeed), m_pTransform.position.y);

        // Completion is raised on every frame the monk is left of the point, so the owner has to
        // replace the command.
        if (m_pTransform.position.x < m_fMoveToPoint)
        {
            this.CommandComplete();
        }
    }
}
