/*
 * On Start, asks the locator for this platform's UI switch and enables its UI once.
 */
using UnityEngine;

public class UIPlatformSwitchController : MonoBehaviour
{
	private UIPlatformSwitch m_pPlatform;

	private void Start()
	{
		this.m_pPlatform = UIPlatformSwitchResourceLocator.GetUI(base.transform, this);
		this.m_pPlatform.EnableUI();
	}
}
