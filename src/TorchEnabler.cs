/*
 * Abstract step that adjusts which scene torches are active, in EnableTorches.
 */
using UnityEngine;

public abstract class TorchEnabler
{
	protected TorchEnabler()
	{
	}

	public abstract void EnableTorches();
}
