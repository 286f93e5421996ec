/*
 * Walks the transform toward a preset position at 3 units per scaled second with the move
 * animation on, and completes on the frame it arrives.
 */
using UnityEngine;

public class NegaArcherMoveCommand : NegaArcherCommandBase
{
    const float SPEED = 3.0f;
    Vector2 m_pDest;
    Transform m_pTransform;

    public NegaArcherMoveCommand( Animator pAnim, Transform pTransform, NegaArcherPosition ePos )
    {
        m_pTransform = pTransform;
        m_pDest = NegaArcherPositions.POSITIONS[(int)ePos];

        pAnim.SetBool( "bMove", true );
    }

    public override void Update(float fDeltaTime)
    {
        m_pTransform.position = Vector2.MoveTowards(m_pTransform.position, m_pDest, SPEED * fDeltaTime );

        // MoveTowards returns the destination exactly once it is within one step, and the position
        // was just written from a Vector2 so z is zero, making this equality reachable.
        if ( m_pTransform.position == (Vector3)m_pDest )
        {
            CommandComplete();
        }
    }
}
