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
		Transform transform = this.m_pUI.FindChild("Controller");
		if (transform != null)
		{
			transform.gameObject.SetActive(true);
		}
	}
}
