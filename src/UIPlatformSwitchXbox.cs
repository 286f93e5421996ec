/*
 * Activates the Controller child of the given UI if present; nothing is deactivated and a missing
 * child is ignored.
 */
using UnityEngine;

public class UIPlatformSwitchXbox : UIPlatformSwitch
{
	private Transform m_pUI;

	public UIPlatformSwitchXbox(Transform pUI)
	{
		this.m_pUI = pUI;
	}

	public override void EnableUI()
	{
		Transform pPlatformUI = this.m_pUI.FindChild("Controller");
		if (pPlatformUI != null)
		{
			pPlatformUI.gameObject.SetActive(true);
		}
	}
}
