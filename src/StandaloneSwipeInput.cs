/*
 * Treats the left mouse button as finger 0 for swipe tracking and also reads the mapped swipe
 * buttons. m_bSwipedThisMouseDown stops tracking after a swipe until the button is released, so
 * one drag yields at most one swipe.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class StandaloneSwipeInput : SwipeInput {
	public StandaloneSwipeInput(SwipeInput.SwipeType eSwipeType) : base(eSwipeType) {
	}

	public override void Update(float fDelta) {

		if (Input.GetMouseButtonDown (0) && m_bSwipedThisMouseDown == false) {
			if (!EventSystem.current.IsPointerOverGameObject()) {
				Vector2 mousePos = new Vector2 (Input.mousePosition.x / m_pResizeRatio.x, Input.mousePosition.y / m_pResizeRatio.y);
				// Adds a record for finger 0 only when the list is empty.
				if (m_pInitialTouchPositions.Count == 0) {
					AddFingerOnTouch (0, mousePos, Time.time);
				}
			}

		} else if (Input.GetMouseButton (0) && m_bSwipedThisMouseDown == false) {
			Vector2 mousePos = new Vector2 (Input.mousePosition.x / m_pResizeRatio.x, Input.mousePosition.y / m_pResizeRatio.y);
			// Scaled like touch positions, so distances are measured in the same 1920x1080 space.
			CheckForSwipe (0, mousePos, Time.time);

		} else if (Input.GetMouseButtonUp (0)) {
			LiftFingerOff (0);
			// Clearing the flag here re-enables tracking for the next press.
			m_bSwipedThisMouseDown = false;
		}



		// Standalone specific flags for swipes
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
