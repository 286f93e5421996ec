/*
 * Activates the Mobile child of the given UI if present; nothing is deactivated and a missing
 * child is ignored.
 */
using UnityEngine;

public class UIPlatformSwitchMobile : UIPlatformSwitch
{
	private Transform m_pUI;

	public UIPlatformSwitchMobile(Transform pUI)
	{
		this.m_pUI = pUI;
	}

	public override void EnableUI()
	{
		Transform pPlatformUI = this.m_pUI.FindChild("Mobile");
		if (pPlatformUI != null)
		{
			pPlatformUI.gameObject.SetActive(true);
		}
	}
}
