/*
 * Returns a new no-op fast-forward input on every call.
 */
using UnityEngine;

public class UIComponentFastForwardInputResourceLocator
{
	public static UIComponentFastForwardInput GetInput(UIComponentFastForwardShared pFastForwardLogic)
	{
		return new UIComponentFastForwardInputDummy();
	}
}
