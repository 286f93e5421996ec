using UnityEngine;

/// <summary>
/// The pause UI for standalone, tapping escape loads the pause menu.
/// </summary>
public class UIComponentPauseStandalone : UIComponent
{
	protected UIPauseMenuCreationComponent	m_pPauseMenuCreator;

	/// <summary>
	/// Default constructor
	/// </summary>
	public UIComponentPauseStandalone()
	{
		// No on-screen button; pause comes only from the mapped input in Update.
		m_pPauseMenuCreator = new UIPauseMenuCreationComponent();
	}

	/// <summary>
	/// Checks whether the escape key has been pressed, and creates the pause menu if so
	/// </summary>
	/// <param name="fDelta">Delta time</param>
	public override void Update(float fDelta)
	{
		if(InputMapper.PauseButtonDown())
		{
			m_pPauseMenuCreator.CreatePauseMenu();
		}
	}
}
