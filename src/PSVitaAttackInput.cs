/*
 * Combines touch and button attack input. A wrapped MobileAttackInput handles touches and forwards
 * its shots into this object's callbacks, then the InputMapper fire buttons are checked.
 */
using UnityEngine;

public class PSVitaAttackInput : AttackInput
{
    private MobileAttackInput m_pTouch = null;

	public PSVitaAttackInput ()
	{
        m_pTouch = new MobileAttackInput();
        // The lambda reads this object's Shoot when it fires, so handlers assigned later (as
        // PlayerAttackComponent does) still receive touch shots.
        m_pTouch.Shoot += () =>
            {
                Shoot();
            };

        m_pTouch.ShootRepeat += () =>
            {
                ShootRepeat();
            };
	}

    public override void Update(float fDelta)
    {
        // Touch is processed before the buttons, and both may fire in the same frame.
        m_pTouch.Update(fDelta);

        if (InputMapper.FireDown())
        {
            Shoot();
        }

        if (InputMapper.FireHeld())
        {
            ShootRepeat();
        }
    }
}
