/*
 * Base for attack input: subclasses poll in Update and invoke Shoot or ShootRepeat, both no-ops by
 * default.
 */
using System;
using UnityEngine.EventSystems;

public abstract class AttackInput
{
    public Action Shoot = () => { };
    public Action ShootRepeat = () => { };

    public abstract void Update(float fDelta);
}
