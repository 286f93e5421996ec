/*
 * Returns a new mobile fast-forward component on every call, with no platform check.
 */
using UnityEngine;

public class UIComponentFastForwardResourceLocator
{
	public static UIComponent GetComponent()
	{
		return new UIComponentFastForwardMobile();
	}
}
