/*
 * First hog command. It walks in with the walk animation, moving through the movement component
 * each frame, and completes when x drops below 20 after clearing the walk flag.
 */
using UnityEngine;

public class HogWalkToAttackAreaCommand : HogCommandBase 
{
    private Transform m_pTransform;
    private EnemyMovementComponent m_pMovement;
    private Animator m_pAnimator;

    public HogWalkToAttackAreaCommand(Transform pTransform, Animator pAnimator, EnemyMovementComponent pMovement)
    {
        m_pTransform = pTransform;  
        m_pAnimator = pAnimator;
        m_pMovement = pMovement;

        m_pAnimator.SetBool("bWalk", true);
    }

    public override void Update(float fDeltaTime)
    {
        //Move in
        m_pMovement.Move(1.0f, fDeltaTime);

        // Checked after moving, so completion fires on the first frame that ends left of x = 20.
        if(m_pTransform.position.x < 20.0f)
        {
            m_pAnimator.SetBool("bWalk", false);
            CommandComplete();
        }
    }

    public override void HandleMessage(string strMessage)
    {
        switch (strMessage)
        {
            case(HogController.HOG_DIE_MESSAGE):
            {
                // Clears the walk flag when the hog dies while it is still walking in.
                m_pAnimator.SetBool("bWalk", false);
                break;
            }
        }
    }

}
