/*
 * Counts down and completes at zero or below; a wait of 1 with 0.5 steps ends on the second
 * Update.
 */
using UnityEngine;

public class CommanderWaitCommand : CommanderCommandBase
{
    private float m_fWaitTimeRemaining;

    public CommanderWaitCommand(float fWaitTime)
    {
        m_fWaitTimeRemaining = fWaitTime;
    }

    public override void Update(float fDeltaTime)
    {
        m_fWaitTimeRemaining -= fDeltaTime;
        if(m_fWaitTimeRemaining <= 0)
        {
            CommandComplete();
        }
    }
}
