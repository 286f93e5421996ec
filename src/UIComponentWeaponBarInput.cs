/*
 * Base weapon bar input: both events default to empty lambdas, so Invoke works with no
 * subscribers, and Update does nothing.
 */
using UnityEngine;

public class UIComponentWeaponBarInput
{
	public System.Action<WeaponTypes>	ChangeWeapon	= (WeaponTypes a) => {};
	public System.Action				CycleWeapon		= () => {};

	public virtual void Update(float fDelta)
	{}
}
