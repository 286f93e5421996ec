/*
 * Moves the ram right at a fixed 2 units per second, ignoring its stats, until x reaches 17, then
 * raises CommandComplete. Starting from x = 3, the retreat takes 7 seconds.
 */
using UnityEngine;

public class BatteringRamRetreatCommand : BatteringRamCommandBase
{
    const float RETREAT_POS = 17.0f;
    const float RETREAT_SPEED = 2.0f;

    Transform m_pTrans = null;

    float m_fSpeed = 0.0f;
    float m_fXMoveToPos = 0.0f;


    public BatteringRamRetreatCommand(Transform pTrans)
    {
        m_pTrans = pTrans;
       
        m_fXMoveToPos = RETREAT_POS;
    }

    public override void Update(float fDeltaTime)
    {
        // move
        m_pTrans.position = new Vector2(m_pTrans.position.x + RETREAT_SPEED * fDeltaTime, m_pTrans.position.y);

        // check done
        if (m_pTrans.position.x >= m_fXMoveToPos)
        {
			// If the command starts at or past x = 17, it completes on its first update.
			CommandComplete();
        }
    }
}
