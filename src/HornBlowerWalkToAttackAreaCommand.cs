/*
 * Entry walk for the horn blower. It moves left at a fixed speed given by the caller, uses no
 * stats or buff, and completes on the first frame it ends left of the given x.
 */
using UnityEngine;

public class HornBlowerWalkToAttackAreaCommand : HornBlowerCommandBase 
{
    private Transform m_pTransform;
    private float m_fMoveToPoint;
    private float m_fMoveSpeed;
    private Animator m_pAnimator;

    public HornBlowerWalkToAttackAreaCommand(Transform pTransform, Animator pAnimator, float fMoveToPoint, float fMoveSpeed)
    {
        m_pTransform = pTransform;  
        m_pAnimator = pAnimator;
        m_fMoveToPoint = fMoveToPoint;
        m_fMoveSpeed = fMoveSpeed;

        m_pAnimator.SetBool("bWalk", true);
    }

    public override void Update(float fDeltaTime)
    {
        //Move in
        m_pTransform.position = new Vector2(m_pTransform.position.x - fDeltaTime * m_fMoveSpeed, m_pTransform.position.y);

        if(m_pTransform.position.x < m_fMoveToPoint)
        {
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
                // Only the walk flag needs clearing on death, because this command never applies
                // the buff.
                m_pAnimator.SetBool("bWalk", false);
                break;
            }
        }
    }
}
