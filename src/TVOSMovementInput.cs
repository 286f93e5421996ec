using UnityEngine;

/// <summary>
/// Remote touch surface movement: swipe deltas are stored up and drained over time, so a short
/// flick keeps the player moving for a while.
/// </summary>
public class TVOSMovementInput : MovementInput {

	// Each touch movement works on a percent as finger's can be huge in terms of pixels
	// So, normalise the movement, and dampen it with this constant
	// Higher => More movement per touch deltaY
	private const int MOVEMENT_DAMPENER = 1000;

	// Caps the amount of percent that can be applied to the movement
	// Higher => Higher potential speed// Max speed
	private const int MAX_AGGREGATE = 500;

	// Minmum movement, as it is easy to just have your thumb scroll a little and want no movement
	private const float MIN_MOVEMENT_ALLOWED = 5.0f;

	// Aggregates all delta's, so that you can hold movement but keep your finger still
	private float m_fAggregateMovementRemaining;

	// So we can calculate the delta, by keeping track of the last position of the touch location
	private Vector2 m_pLastTouch;

	public TVOSMovementInput() {
	}

	public override void Update(float fDelta) {
		float fDeltaMovement = 0.0f;

		// Only the last touch's delta survives the loop if several touches are reported.
		for(int i = 0; i < Input.touchCount; ++i) {
			Touch pTouch = Input.GetTouch (i);

			// Resetting to zero on touch-down makes the first delta the full normalised position
			// rather than a jump from the previous gesture.
			if(pTouch.phase == TouchPhase.Began) {
				m_pLastTouch = Vector2.zero;
			}

			fDeltaMovement = CalculateDeltaMovement(pTouch);
		}

		m_fAggregateMovementRemaining += fDeltaMovement;

		// Clamping before draining keeps the reserve within plus or minus 500, so the longest
		// coast is 500 / 1000 = 0.5 seconds.
		LimitAgggregateMovement();
		ReduceAggregateMovementBySlowDown (fDelta);

		MovePlayer ();
	}

	private float CalculateDeltaMovement(Touch pTouch) {
		Vector2 vNormalisedPos = TVOSControlsHelper.NormaliseTouch (pTouch.position);
		Vector2 vDelta = vNormalisedPos - m_pLastTouch;

		m_pLastTouch = vNormalisedPos;

		return vDelta.y;
	}

	private void LimitAgggregateMovement() {
		m_fAggregateMovementRemaining = Mathf.Min (m_fAggregateMovementRemaining, MAX_AGGREGATE);
		m_fAggregateMovementRemaining = Mathf.Max (m_fAggregateMovementRemaining,  -MAX_AGGREGATE);
	}

	/// <summary>
	/// Drains 1000 units per second toward zero without overshooting, so a positive reserve never
	/// flips to downward movement.
	/// </summary>
	private void ReduceAggregateMovementBySlowDown(float fDelta) {
		if(m_fAggregateMovementRemaining > 0.0f) {
			m_fAggregateMovementRemaining -= fDelta * MOVEMENT_DAMPENER;
			m_fAggregateMovementRemaining = Mathf.Max (m_fAggregateMovementRemaining, 0.0f);
		}
		else if(m_fAggregateMovementRemaining < 0.0f) {
			m_fAggregateMovementRemaining += fDelta * MOVEMENT_DAMPENER;
			m_fAggregateMovementRemaining = Mathf.Min(m_fAggregateMovementRemaining, 0.0f);
		}
	}

	/// <summary>
	/// Direction comes only from the sign of the reserve, so speed is constant while any reserve
	/// remains.
	/// </summary>
	private void MovePlayer() {
		if (m_fAggregateMovementRemaining > 0.0f) {
			MoveUp ();
		} else if(m_fAggregateMovementRemaining < 0.0f) {
			MoveDown ();
		}
	}
}
