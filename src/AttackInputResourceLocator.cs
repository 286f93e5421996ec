/*
 * Supplies the attack input; GetInput returns a new MobileAttackInput on every call.
 */
using UnityEngine;

public class AttackInputResourceLocator
{
    public AttackInputResourceLocator()
    {
    }

    public static AttackInput GetInput()
    {
        return new MobileAttackInput();
    }
}
