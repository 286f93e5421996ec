using UnityEngine;

/// <summary>
/// This version sets the position of the ff slider. Not particularly aesthetically pleasing.
/// </summary>
public class UIComponentFastFowardSharedInstant : UIComponentFastForwardShared
{
	/// <summary>
	/// Create the instant based ff component
	/// </summary>
	/// <param name="pFastForward">The base gameobject of fast forward</param>
	public UIComponentFastFowardSharedInstant(Transform pFastForward) : base(pFastForward)
	{}

	/// <summary>
	/// Called whenever the speed is changed. Modifies the timescale in the game and sets
	/// the position of the slider.
	/// </summary>
	/// <param name="fSpeed">New target speed</param>
	public void SpeedChanged(float fSpeed)
	{
		// Setting the slider value directly means no easing.
		m_pSpeedSlider.value = GetSliderPos(fSpeed);
		// Speed is applied after the slider is placed.
		SetSpeedOfObjects(fSpeed);
	}
}
