/*
 * Waits a set time. Init idles the peasant, each update subtracts delta time, and the command
 * completes once the time left is zero or less; a delay of zero completes on the first update.
 */
using UnityEngine;

public class TrebuchetWaitCommand : TrebuchetCommandBase {

    private float m_fDelayRemaining = 0;
    private TrebuchetPeasantController m_pPeasant;

    public TrebuchetWaitCommand(TrebuchetPeasantController pPeasant, float fDelay)
    {
        m_pPeasant = pPeasant;
        m_fDelayRemaining = fDelay;
    }

    public override void Init()
    {
        m_pPeasant.SetIdle();
    }

    public override void Update(float fDeltaTime)
    {
        m_fDelayRemaining -= fDeltaTime;

        if(m_fDelayRemaining <= 0f)
        {
            CommandComplete();
        }
    }
}
