/*
 * Returns a new mobile UI switch for the given transform on every call.
 */
using UnityEngine;

public class UIPlatformSwitchResourceLocator
{
	public static UIPlatformSwitch GetUI(Transform pUI, MonoBehaviour pUISwitchScript)
	{
		return new UIPlatformSwitchMobile(pUI);
	}
}
