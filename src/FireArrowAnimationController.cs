/*
 * Animation controller for fire arrows that runs the base drop and hit animations, then sets the
 * animator's flame-off flag once.
 */
using UnityEngine;

public class FireArrowAnimationController : WeaponAnimationController
{
    public override void Drop()
    {
        base.Drop();
        TurnOffFlameAnim();
    }

    public override void HitPlayer()
    {
        base.HitPlayer();
        TurnOffFlameAnim();
    }

    private void TurnOffFlameAnim()
    {
        if(m_pAnim.GetBool("bFlameOff") == false)
        {
            m_pAnim.SetBool("bFlameOff", true);
        }
    }
}
