/*
 * Returns the base input, whose Update does nothing; the weapon bar transform is not used.
 */
using UnityEngine;

public class UIComponentWeaponBarInputResourceLocator
{
	public static UIComponentWeaponBarInput GetInput(Transform pWeaponBar)
	{
		return new UIComponentWeaponBarInput();
	}
}
