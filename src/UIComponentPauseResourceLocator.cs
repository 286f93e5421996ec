/*
 * Returns a new Android pause component on every call, with no platform check.
 */
using UnityEngine;

public class UIComponentPauseResourceLocator
{
	public static UIComponent GetComponent()
	{
		return(new UIComponentPauseAndroid());
	}
}
