/*
 * Reuses the mobile slider setup and adds a second input source whose speed changes go straight to
 * the shared slider logic.
 */
using UnityEngine;

public class UIComponentFastForwardPSVita : UIComponentFastForwardMobile
{
	private UIComponentFastForwardInput		m_pInput;

	public UIComponentFastForwardPSVita()
	{
		m_pInput		= UIComponentFastForwardInputResourceLocator.GetInput(m_pFastForwardLogic);
		m_pInput.OnSpeedChange +=
		(fSpeed) =>
		{
			m_pFastForwardLogic.SpeedChanged(fSpeed);
		};
	}

	///<Inherited>
	public override void Update(float fDelta)
	{
		// The input must be polled here because the base Update does nothing.
		m_pInput.Update(fDelta);
	}
}
