/*
 * Maps number keys 1 to 4 to weapon changes and the mapped cycle button to a cycle; the else-if
 * chain fires at most one action per frame.
 */
using UnityEngine;

public class UIComponentWeaponBarInputButtons : UIComponentWeaponBarInput
{
	public UIComponentWeaponBarInputButtons(Transform pWeaponBar)
	{}

	public override void Update(float fDelta)
	{
		if(Input.GetKeyDown(KeyCode.Alpha1))
		{
			// Key 1 sends ArrowAltFire then Arrow, so listeners see both and end on Arrow.
			ChangeWeapon.Invoke(WeaponTypes.ArrowAltFire);
			ChangeWeapon.Invoke(WeaponTypes.Arrow);
		}
		else if(Input.GetKeyDown(KeyCode.Alpha2))
		{
			ChangeWeapon.Invoke(WeaponTypes.Spear);
		}
		else if(Input.GetKeyDown(KeyCode.Alpha3))
		{
			ChangeWeapon.Invoke(WeaponTypes.CrossBow);
		}
		else if(Input.GetKeyDown(KeyCode.Alpha4))
		{
			ChangeWeapon.Invoke(WeaponTypes.SlingShot);
		}
		else if(InputMapper.CycleWeaponDown())
		{
			CycleWeapon.Invoke();
		}
	}
}
