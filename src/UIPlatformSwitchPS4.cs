/*
 * Activates the PS4 child of the given UI if present; nothing is deactivated and a missing child
 * is ignored.
 */
using UnityEngine;

public class UIPlatformSwitchPS4 : UIPlatformSwitch
{
	private Transform m_pUI;

	public UIPlatformSwitchPS4(Transform pUI)
	{
		this.m_pUI = pUI;
	}

	public override void EnableUI()
	{
		Transform pPlatformUI = this.m_pUI.FindChild("PS4");
		if (pPlatformUI != null)
		{
			pPlatformUI.gameObject.SetActive(true);
		}
	}
}
