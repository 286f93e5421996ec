/*
 * Fast-forward input that ignores every update and never raises speed changes.
 */
using UnityEngine;

public class UIComponentFastForwardInputDummy : UIComponentFastForwardInput
{
	public override void ModifySpeed(float fAddition)
	{
	}

	public override void Update(float fDelta)
	{
	}
}
