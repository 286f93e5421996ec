/*
 * Turns off the move animation and completes once the scaled delta times add up to the wait
 * length; for example, 1.0 s at speed 1.5 ends after about 0.67 s.
 */
using UnityEngine;

public class NegaArcherWaitCommand : NegaArcherCommandBase
{
    private float m_fWaitTimeRemaining;

    public NegaArcherWaitCommand( Animator pAnim, float fWaitTime )
    {
        m_fWaitTimeRemaining = fWaitTime;

        pAnim.SetBool( "bMove", false );
    }

    public override void Update(float fDeltaTime)
    {
        m_fWaitTimeRemaining -= fDeltaTime;

        if ( m_fWaitTimeRemaining <= 0 )
        {
            CommandComplete();
        }
    }
}
