using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The pause UI for mobile devices, tapping the button loads the pause menu.
/// </summary>
public class UIComponentPauseMobile : UIComponent
{
	protected UIPauseMenuCreationComponent		m_pPauseMenuCreator;

	/// <summary>
	/// Default constructor
	/// </summary>
	public UIComponentPauseMobile()
	{
		// Created before the UI so the click listener has a creator to call.
		m_pPauseMenuCreator	= new UIPauseMenuCreationComponent();
		SetUpAndEnableUI();
	}

	/// <summary>
	/// Prepares the UI used as well as diabling the castle health on mobile
	/// </summary>
	private void SetUpAndEnableUI()
	{
		GameObject pUICanvas = GameObject.Find("UI");
		Transform pPauseButton = pUICanvas.transform.FindChild("UIContainer/CastleHealth/PauseIcon");

		Button pButton = pPauseButton.GetComponent<Button>();
		pButton.onClick.AddListener(
			() =>
			{
				m_pPauseMenuCreator.CreatePauseMenu();
			}
		);
		// Enabled only after the listener is attached.
		pPauseButton.gameObject.SetActive(true);

		//Disable the castle health since we dont need it when pause icon is there
		GameObject pCastleHealthIcon = pUICanvas.transform.FindChild("UIContainer/CastleHealth/HealthIcon").gameObject;
		// The pause icon takes the health icon's place in the same container.
		pCastleHealthIcon.SetActive(false);
	}

	/// <summary>
	/// Update, does nothing on this component
	/// </summary>
	/// <param name="fDelta">Delta time</param>
	public override void Update(float fDelta) {}
}
