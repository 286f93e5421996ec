/*
 * Keeps the mobile pause button and replaces the empty update so Escape also opens the pause menu.
 */
using UnityEngine;

public class UIComponentPauseAndroid : UIComponentPauseMobile
{
	public UIComponentPauseAndroid()
	{}

	///<Inherited>
	public override void Update(float fDelta)
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			m_pPauseMenuCreator.CreatePauseMenu();
		}
	}
}
