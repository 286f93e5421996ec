/*
 * Base of the control modes; SetExtraParams receives ChangeState's string and does nothing unless
 * overridden.
 */
using UnityEngine;

public class PlayerControlTypeBase : PausableObject {
	public virtual void SetExtraParams(string strExtraParams) {
	}
}
