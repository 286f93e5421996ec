/*
 * Swaps the player's control mode component. ChangeState removes the current one, raises the
 * requested mode to the level's minimum allowed enum value, adds the matching component and passes
 * it the extra string. The enum's order runs from fullest control to none, so a higher level limit
 * removes more control.
 */
using UnityEngine;

public class PlayerInputController : MonoBehaviour {

	public enum InputTypes {
		MoveAttack,
		MoveAttackNoSwipe,
		MoveOnly,
		AttackOnly,
		SwipeOnly,
		None,

		InputTypeCount
	}

	private PlayerControlTypeBase m_pCurrentControlType;

	private InputTypes m_eMaxInputAllowedForLevel;

	// Use this for initialization
	void Awake () {
		// Runs in Awake, before any level limit is set, so the limit is still MoveAttack (0) and
		// this default mode is not restricted.
		ChangeState (InputTypes.MoveAttack);
	}

	public void SetMaxInputAllowedForLevel(InputTypes eMaxState) {
		m_eMaxInputAllowedForLevel = eMaxState;
	}

	private InputTypes RestrictInput(InputTypes eState) {
		InputTypes eFinalState = eState;

		int iNumber = (int)m_eMaxInputAllowedForLevel;
		// A lower value means more control. With the limit at MoveOnly (2), a request for
		// MoveAttack (0) becomes MoveOnly, while AttackOnly (3) stays as requested.
		if ((int)eState < iNumber) {
			eFinalState = (InputTypes)iNumber;
		}

		return eFinalState;
	}

	public void ChangeState(InputTypes eNewState, string strExtraParams = "") {
		if(m_pCurrentControlType != null) {
			// Destroy completes later in the frame, so the old and new components can briefly
			// exist together.
			Destroy (m_pCurrentControlType);
		}

		eNewState = RestrictInput (eNewState);
		switch(eNewState) {
			case InputTypes.MoveAttack:
				m_pCurrentControlType = gameObject.AddComponent<PlayerTouchController> ();
				break;
			case InputTypes.MoveAttackNoSwipe:
				m_pCurrentControlType = gameObject.AddComponent<PlayerMoveAttackNoSwipeController> ();
				break;
			case InputTypes.MoveOnly:
				m_pCurrentControlType = gameObject.AddComponent<PlayerMoveOnlyController> ();
				break;
			case InputTypes.AttackOnly:
				m_pCurrentControlType = gameObject.AddComponent<PlayerAttackOnlyController> ();
				break;
			case InputTypes.SwipeOnly:
				m_pCurrentControlType = gameObject.AddComponent<PlayerSwipeOnlyController> ();
				break;
			case InputTypes.None:
				m_pCurrentControlType = gameObject.AddComponent<PlayerNoMovement> ();
				break;
		}

		// Called right after AddComponent and before the new component's Start runs, so a mode can
		// read the string in Start.
		m_pCurrentControlType.SetExtraParams (strExtraParams);
	}

	public InputTypes ConvertStringToInputType(string strInputType) {
		for(int i = 0; i < (int)InputTypes.InputTypeCount; ++i) {
			if(((InputTypes)i).ToString () == strInputType) {
				return (InputTypes)i;
			}
		}

		// Unknown names fall back to MoveAttack.
		return InputTypes.MoveAttack;
	}
}
