/*
 * Polls the ClickTVOS button: Shoot on the press frame, otherwise ShootRepeat while held, so at
 * most one call per frame.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class TVOSAttackInput : AttackInput
{
    public TVOSAttackInput()
    {
    }

    public override void Update(float fDelta)
    {
        if(Input.GetButtonDown("ClickTVOS"))
        {
            Shoot();
        }
        else if(Input.GetButton("ClickTVOS"))
        {
            ShootRepeat();
        }
    }
}
