/*
 * Opens the pause menu when the PauseTVOS input button is pressed; CreatePauseMenu skips creation
 * while a pause menu already exists.
 */
using UnityEngine;

public class UIComponentPauseTVOS : UIComponent
{
	private UIPauseMenuCreationComponent		m_pPauseMenuCreator;
	public UIComponentPauseTVOS()
	{
		m_pPauseMenuCreator = new UIPauseMenuCreationComponent();
	}

	public override void Update(float fDelta)
	{
		if(Input.GetButtonDown("PauseTVOS"))
		{
			m_pPauseMenuCreator.CreatePauseMenu();
		}
	}
}
