using UnityEngine;

/// <summary>
/// This is the second version of the shared ff component. This version tweens the slider
/// value over a small amount of time. This makes it far more aesthetically pleasing.
/// Especially with the changing panel size.
/// </summary>
public class UIComponentFastForwardSharedTween : UIComponentFastForwardShared
{
	/// <summary>
	/// Rate fed to Mathf.Lerp each frame; at 60 fps the slider closes about 5/60, roughly 8%, of
	/// the remaining gap per frame, so it eases out rather than moving linearly.
	/// </summary>
	private const float	TWEEN_SPEED		= 5f;

	private float		m_fTargetVal;

	/// <summary>
	/// Create the tween based ff component
	/// </summary>
	/// <param name="pFastForward">The base gameobject of fast forward</param>
	public UIComponentFastForwardSharedTween(Transform pFastForward) : base(pFastForward)
	{}

	/// <summary>
	/// Called whenever the speed is changed. Modifies the timescale in the game and sets
	/// the targetval of the ff component.
	/// </summary>
	/// <param name="fSpeed">New traget speed</param>
	public void SpeedChanged(float fSpeed)
	{
		// Only the target is stored here; the visible slider catches up over later Update calls.
		m_fTargetVal	= GetSliderPos(fSpeed);

		// The game speed changes at once even while the slider is still moving.
		SetSpeedOfObjects(fSpeed);
	}


	/// <summary>
	/// Called every frame, smooths the sliders value towards its target.
	/// </summary>
	/// <param name="fDelta">Delta time</param>
	public void Update(float fDelta)
	{
		if (m_pSpeedSlider.value != m_fTargetVal)
		{
			// Time.deltaTime is used, not fDelta, so the tween follows Unity's scaled frame time.
			m_pSpeedSlider.value	= Mathf.Lerp(m_pSpeedSlider.value, m_fTargetVal, TWEEN_SPEED * Time.deltaTime);
		}
	}
}
