/*
 * Polls InputMapper fire state. The press and held checks are independent, so one frame may call
 * both Shoot and ShootRepeat.
 */
using UnityEngine;

public class PS4AttackInput : AttackInput
{
	public PS4AttackInput ()
	{
	}

    public override void Update(float fDelta)
    {
        if(InputMapper.FireDown())
        {
            Shoot();
        }

        if(InputMapper.FireHeld())
        {
            ShootRepeat();
        }
    }
}
