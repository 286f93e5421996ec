/*
 * Sets fast-forward speed by stepping through a fixed list of speeds with swipes, and shows the
 * choice on the tweened slider, which Update eases toward the target.
 */
using UnityEngine;

public class UIComponentFastForwardTVOS : UIComponent
{
	private UIComponentFastForwardSharedTween		m_pFastForwardLogic;
	private int										m_iIndex;

	private MobileSwipeInput						m_pSwipe;

	public UIComponentFastForwardTVOS()
	{
		// Index 2 selects speed 1; it must be set before SetUpAndEnableUI, which reads it to set
		// the starting speed.
		m_iIndex									= 2;
		SetUpAndEnableUI();

		m_pSwipe = new TVOSSwipeInput(SwipeInput.SwipeType.All);
		m_pSwipe.SwipeLeft += SwipeLeft;
		m_pSwipe.SwipeRight += SwipeRight;
	}

	private static readonly float[] ALLOWED_SPEEDS = new float[] {0.1f, 0.5f, 1f, 3f, 6f};
	private void SetUpAndEnableUI()
	{
		GameObject pUICanvas			= GameObject.Find("UI");
		Transform pFastForwardContainer = pUICanvas.transform.FindChild("UIContainer/BottomMidUI/FastForwardStandlone");
		pFastForwardContainer.gameObject.SetActive(true);
		m_pFastForwardLogic				= new UIComponentFastForwardSharedTween(pFastForwardContainer);
		m_pFastForwardLogic.SpeedChanged(ALLOWED_SPEEDS[m_iIndex]);
	}

	/// <summary>
	/// A right swipe slows down one step, clamped at index 0, so repeated swipes stay at speed 0.1.
	/// </summary>
	private void SwipeRight()
	{
		m_iIndex--;

		m_iIndex = Mathf.Max(m_iIndex, 0);

		m_pFastForwardLogic.SpeedChanged(ALLOWED_SPEEDS[m_iIndex]);
	}

	/// <summary>
	/// A left swipe speeds up one step, clamped at the last index, so repeated swipes stay at speed
	/// 6.
	/// </summary>
	private void SwipeLeft()
	{
		m_iIndex++;

		m_iIndex = Mathf.Min(m_iIndex, ALLOWED_SPEEDS.Length - 1);

		m_pFastForwardLogic.SpeedChanged(ALLOWED_SPEEDS[m_iIndex]);
	}

	/// <summary>
	/// Swipes are polled first, so a new target speed starts easing in the same frame.
	/// </summary>
	public override void Update(float fDelta)
	{
		m_pSwipe.Update(fDelta);
		m_pFastForwardLogic.Update(fDelta);
	}
}
