/*
 * Moves an enemy along x, either pushed right by a decaying knockback or walking left. Update must
 * run each frame to decay knockback and ramp the walking velocity, and Move applies the resulting
 * position change. The shared EnemyStaggerComponent blocks walking but not knockback.
 */
using System;
using UnityEngine;

public class EnemyMovementComponent
{
	public const float UNIFORM_SPEED = 1.0f;
    public const float UNIFORM_WALKING_SPEED_UNTIL_POS = 20.0f;
    private const float WALK_ACCELERATION = 2.0f;
    private Transform m_pTrans;
    private float m_fWalkingVelocity;
    private float m_fKnockback;
    EnemyStaggerComponent m_pStaggerComponent;

    public EnemyMovementComponent(Transform pTrans, EnemyStaggerComponent pStagger)
    {
        m_pTrans = pTrans;
        m_pStaggerComponent = pStagger;
    }

    public void Move(float fSpeed, float fDelta)
	{
		if (m_fKnockback > 0)
		{
			// Subtracting delta times negative knockback moves right: knockback 3 over 0.1 s adds
			// 0.3 to x.
			m_pTrans.position = new Vector2(m_pTrans.position.x - fDelta * -m_fKnockback, m_pTrans.position.y);
		}
		else
		{
            if (!m_pStaggerComponent.CanMove())
            {
                return;
            }

			float fX = m_pTrans.position.x;
            // At or left of x 20 the enemy uses its ramped velocity; right of it, a flat 1 unit
            // per second. fSpeed is not used here.
            if (fX <= UNIFORM_WALKING_SPEED_UNTIL_POS)
			{
				m_pTrans.position = new Vector2(fX - fDelta * m_fWalkingVelocity, m_pTrans.position.y);
			}
			else
			{
				m_pTrans.position = new Vector2(fX - fDelta * UNIFORM_SPEED, m_pTrans.position.y);
			}
		}
	}

    public void Update(float fSpeed, float fDelta)
    {
        if (m_fKnockback > 0)
        {
			// Knockback decays and walking velocity grows at 2 per second squared. With fSpeed 3,
			// reaching full speed from rest takes 1.5 s.
			m_fKnockback -= WALK_ACCELERATION * fDelta;
        }

		if (m_fKnockback <= 0)
		{
            if (!m_pStaggerComponent.CanMove())
            {
                return;
            }

			m_fWalkingVelocity += WALK_ACCELERATION * fDelta;
			m_fWalkingVelocity = Math.Min(m_fWalkingVelocity, fSpeed);
		}
    }

	public void Knockback(float fKnockbackAmount)
	{
		m_fKnockback = fKnockbackAmount;
		// Velocity is zeroed so walking restarts from rest once the knockback has decayed.
		m_fWalkingVelocity = 0;
	}

	public float GetKnockback()
	{
		return m_fKnockback;
	}
	
	public bool CanMove()
	{
        return m_pStaggerComponent.CanMove();
	}
}
