/*
 * Keeps the mobile pause button and also opens the pause menu on the mapped pause button.
 */
using UnityEngine;

public class UIComponentPausePSVita : UIComponentPauseMobile
{
	public UIComponentPausePSVita()
	{}

	///<Inherited>
	public override void Update(float fDelta)
	{
		if(InputMapper.PauseButtonDown())
		{
			m_pPauseMenuCreator.CreatePauseMenu();
		}
	}
}
