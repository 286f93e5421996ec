/*
 * Turns mapped left and right swipe buttons into swipes, with no touch tracking. A left press wins
 * over a right press in the same frame, and SwipeType decides which direction is reported.
 */
using UnityEngine;

public class PS4SwipeInput : SwipeInput {
	public PS4SwipeInput(SwipeInput.SwipeType eSwipeType) : base(eSwipeType) {}

	public override void Update(float fDelta) {
		// PS4 specific flags for swipes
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
