/*
 * Base for fast-forward speed input; OnSpeedChange starts as an empty delegate so it can be raised
 * without subscribers.
 */
using System;

public abstract class UIComponentFastForwardInput
{
	public Action<float> OnSpeedChange = delegate
	{
	};

	public abstract void Update(float fDelta);

	public abstract void ModifySpeed(float fAddition);
}
