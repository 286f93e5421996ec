/*
 * Activates the PSVita child of the given UI if present; nothing is deactivated and a missing
 * child is ignored.
 */
using UnityEngine;

public class UIPlatformSwitchVita : UIPlatformSwitch
{
	private Transform m_pUI;

	public UIPlatformSwitchVita(Transform pUI)
	{
		this.m_pUI = pUI;
	}

	public override void EnableUI()
	{
		Transform pPlatformUI = this.m_pUI.FindChild("PSVita");
		if (pPlatformUI != null)
		{
			pPlatformUI.gameObject.SetActive(true);
		}
	}
}
