/*
 * Activates the TVOS child of the given UI if present; nothing is deactivated and a missing child
 * is ignored.
 */
using UnityEngine;

public class UIPlatformSwitchTVOS : UIPlatformSwitch
{
	private Transform m_pUI;

	public UIPlatformSwitchTVOS(Transform pUI)
	{
		this.m_pUI = pUI;
	}

	public override void EnableUI()
	{
		Transform pPlatformUI = this.m_pUI.FindChild("TVOS");
		if (pPlatformUI != null)
		{
			pPlatformUI.gameObject.SetActive(true);
		}
	}
}
