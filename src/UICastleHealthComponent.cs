using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Controls the castle health UI bar. Only used on Standalone.
/// </summary>
public class UICastleHealthComponent : UIComponent
{
	private CastleController		m_pCastleController;
	private UIComponentBar			m_pBar;

	/// <summary>
	/// Default constructor
	/// </summary>
	public UICastleHealthComponent()
	{
		m_pCastleController = GameObject.Find("Castle").GetComponent<CastleController>();
		SetUpAndEnableUI();
	}

	/// <summary>
	/// Prepares the UI components and enables them
	/// </summary>
	private void SetUpAndEnableUI()
	{
		GameObject pUICanvas	= GameObject.Find("UI");
		Transform pUIRoot       = pUICanvas.transform.FindChild("UIContainer");

		// Min anchor 0 with drain from the right, so the bar shrinks toward the left.
		m_pBar                  = new UIComponentBar(pUIRoot.FindChild("CastleHealth"), 0f, true);
		// Starts full; tweening then drifts toward the real health.
		m_pBar.SetBarAtPercent(1f);

		Transform pHealthComponentRoot  = pUIRoot.FindChild("CastleHealth");
		GameObject pHealthComponent     = pHealthComponentRoot.gameObject;
		pHealthComponent.SetActive(true);
	}

	/// <summary>
	/// Called every frame, updates the castle health bar information
	/// </summary>
	/// <param name="fDelta">Delta time</param>
	public override void Update(float fDelta)
	{
		//Get the target percent
		float fTargetPercent = m_pCastleController.GetHealthPercent();

		// Called every frame because each call moves the bar only part of the way.
		m_pBar.SetBarAtPercent(fTargetPercent);
	}
}
