/*
 * Feeds each frame's touches into the swipe tracking of the base class. Positions are scaled to
 * the base class's reference resolution before use, and touches that begin over UI are left out.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MobileSwipeInput : SwipeInput {
	public MobileSwipeInput(SwipeInput.SwipeType eSwipeType) : base(eSwipeType) {}

	public override void Update(float fDelta) {
		if(Input.touchCount > 0) {
			foreach (var touch in Input.touches) {
				// Dividing by the resize ratio maps screen pixels onto the 1920x1080 space, so the
				// minimum swipe distance means the same on any screen; on a 960-wide screen, x 480
				// becomes 960.
				Vector2 pAdjustedPosition = new Vector2 (touch.position.x / m_pResizeRatio.x,
					touch.position.y / m_pResizeRatio.y);

				switch(touch.phase) {
					case TouchPhase.Began:
						// A touch that begins over a UI element is never recorded, so its later
						// Moved and Ended phases find no entry and produce no swipe.
						if (EventSystem.current.IsPointerOverGameObject (touch.fingerId)) {
							// ignore as they registered as a touch already lol
							continue;
						}

						AddFingerOnTouch(touch.fingerId, pAdjustedPosition, Time.time);
						break;
					case TouchPhase.Moved:
						CheckForSwipe(touch.fingerId, pAdjustedPosition, Time.time);
						break;
					case TouchPhase.Ended:
						// Checked once more before removal so that movement reported only in the
						// ending frame can still complete a swipe.
						CheckForSwipe(touch.fingerId, pAdjustedPosition, Time.time);
						LiftFingerOff(touch.fingerId);
						break;
				}
			}
		}
	}
}
