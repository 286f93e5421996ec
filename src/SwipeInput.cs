/*
 * Shared swipe detection. Subclasses record a start position and time per finger, then pass later
 * positions to CheckForSwipe, which fires a swipe once horizontal travel passes the minimum
 * distance within 0.75 seconds. Positions are in a 1920x1080 space via the resize ratio, so the
 * distance limit does not depend on resolution. A completed or timed-out swipe removes the
 * finger's record, so further movement of that finger does nothing until it is added again.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class SwipeInput {
	public enum SwipeType {
		All,
		LeftOnly,
		RightOnly
	}

	public class FingerInitialPosition {
		public int iFingerID;
		public Vector2 pInitialPosion;
		public float fTouchDownTime;
	}

	/// <summary>
	/// Empty defaults let ReportSwipe call them with no handlers attached.
	/// </summary>
	public System.Action SwipeLeft = () => {};
	public System.Action SwipeRight = () => {};

	private const float DEFAULT_MIN_SWIPE_DIST = 225.0f;

	private float m_fMinSwipeDistance;

	/// <summary>
	/// Set after every completed swipe; only the mouse subclass reads and clears it.
	/// </summary>
	protected bool m_bSwipedThisMouseDown;

	protected Vector2 m_pResizeRatio;
	protected List<FingerInitialPosition> m_pInitialTouchPositions;

	protected SwipeType m_eSwipeType;

	public SwipeInput(SwipeType eSwipeType) {
		// Ratio of the screen to 1920x1080, captured once at construction. Subclasses divide raw
		// positions by it, so on a 3840-wide screen x 3840 maps to 1920.
		m_pResizeRatio = new Vector2 (Screen.width / 1920.0f, Screen.height / 1080.0f);

		m_pInitialTouchPositions = new List<FingerInitialPosition> ();

		m_fMinSwipeDistance = DEFAULT_MIN_SWIPE_DIST;

		m_eSwipeType = eSwipeType;
	}

	public abstract void Update(float fDelta);

	public void CheckForSwipe(int iFingerID, Vector2 pLatestPos, float fCurrentTime) {
		for(int i = 0; i < m_pInitialTouchPositions.Count; ++i) {
			if (m_pInitialTouchPositions [i].iFingerID == iFingerID) {
				// Measured from the recorded start position, using x only.
				float fDistSinceLastFrame = Mathf.Abs (m_pInitialTouchPositions [i].pInitialPosion.x - pLatestPos.x);

				if (fDistSinceLastFrame > m_fMinSwipeDistance) {
					// Swipe time is too long
					if (fCurrentTime - m_pInitialTouchPositions [i].fTouchDownTime > 0.75f) {
						LiftFingerOff (iFingerID);
						return;
					}

					// Start minus latest is positive for a leftward move (1000 to 700 gives +300).
					// That calls CompleteSwipe with bLeft false, which fires SwipeRight.
					float fSwipeDirection = Mathf.Sign (m_pInitialTouchPositions [i].pInitialPosion.x - pLatestPos.x);

					if (fSwipeDirection > 0) {
						CompleteSwipe (false, iFingerID);
					} else if (fSwipeDirection < 0) {
						CompleteSwipe (true, iFingerID);
					}
				}
			}
		}
	}

	private void CompleteSwipe(bool bLeft, int iFingerID) {
		// Applies the SwipeType filter, but the record is removed and the flag set even when the
		// swipe is filtered out.
		if(m_eSwipeType == SwipeType.All || (bLeft && m_eSwipeType == SwipeType.LeftOnly) || (!bLeft && m_eSwipeType == SwipeType.RightOnly)) {
			ReportSwipe(bLeft);
		}

		LiftFingerOff (iFingerID);

		m_bSwipedThisMouseDown = true;
	}

	protected void ReportSwipe(bool bLeft) {
		if (bLeft) {
			SwipeLeft ();
		} else {
			SwipeRight ();
		}

		// Every reported swipe, whether from touch or a button, also sends a SwipeComplete
		// tracking event.
		Singleton<GameTracker>.Instance.SendEvent ("SwipeComplete", null);
	}

	public void AddFingerOnTouch(int iFingerID, Vector2 pInitialPos, float fTouchdownTime) {
		for(int i = 0; i < m_pInitialTouchPositions.Count; ++i) {
			// A repeated touch-down for a known finger restarts its start position and time
			// instead of adding a duplicate.
			if (m_pInitialTouchPositions [i].iFingerID == iFingerID) {
				m_pInitialTouchPositions [i].pInitialPosion = pInitialPos;
				m_pInitialTouchPositions [i].fTouchDownTime = fTouchdownTime;
				return;
			}
		}

		FingerInitialPosition pFingerInitialPosition = new FingerInitialPosition ();

		pFingerInitialPosition.iFingerID = iFingerID;
		pFingerInitialPosition.pInitialPosion = pInitialPos;
		pFingerInitialPosition.fTouchDownTime = fTouchdownTime;

		m_pInitialTouchPositions.Add (pFingerInitialPosition);
	}

	public void LiftFingerOff(int iFingerID) {
		for (int i = 0; i < m_pInitialTouchPositions.Count; ++i) {
			if (m_pInitialTouchPositions [i].iFingerID == iFingerID) {
				// Removes only the first match; unknown IDs are ignored.
				m_pInitialTouchPositions.Remove (m_pInitialTouchPositions [i]);
				return;
			}
		}
	}

	/// <summary>
	/// Larger values require longer travel in the 1920x1080 space.
	/// </summary>
	public void SetMinSwipeDist(float fMinSwipeDist) {
		m_fMinSwipeDistance = fMinSwipeDist;
	}
}
