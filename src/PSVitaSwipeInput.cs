/*
 * Combines touch swipes, handled by an inner mobile swipe input, with mapped swipe buttons. Both
 * kinds reach the outside through this object's SwipeLeft and SwipeRight.
 */
using UnityEngine;

public class PSVitaSwipeInput : SwipeInput {
	private MobileSwipeInput m_pTouch;

	public PSVitaSwipeInput(SwipeInput.SwipeType eSwipeType) : base(eSwipeType) {
		m_pTouch = new MobileSwipeInput (eSwipeType);

		// The lambdas read this object's delegates when they fire, so handlers assigned after
		// construction still receive the inner touch swipes.
		m_pTouch.SwipeLeft += () => {
			SwipeLeft();
		};

		m_pTouch.SwipeRight += () => {
			SwipeRight();
		};
	}

	public override void Update(float fDelta) {
		m_pTouch.Update (fDelta);

		// PSVita specific flags for swipes
		if (InputMapper.SwipeLeftDown()) {
			if (m_eSwipeType == SwipeInput.SwipeType.All || m_eSwipeType == SwipeInput.SwipeType.LeftOnly) {
				ReportSwipe (true);
			}

		} else if (InputMapper.SwipeRightDown()) {
			if (m_eSwipeType == SwipeInput.SwipeType.All || m_eSwipeType == SwipeInput.SwipeType.RightOnly) {
				ReportSwipe (false);
			}
		}
	}
}
