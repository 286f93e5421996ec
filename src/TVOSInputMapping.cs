/*
 * Apple TV layout: one click button serves as submit and fire, navigation uses Unity's default
 * axis names, and optional actions stay unbound with zero modifiers.
 */
using UnityEngine;
public class TVOSInputMapping : InputMapping
{
	
	 public override string GetSubmitButtonID()
	{
		return "ClickTVOS";
	}
	
	public override string GetCancelButtonID()
	{
		return "MenuTVOS";
	}
	
	public override string GetHorizontalAxis()
	{
		return "Horizontal";
	}
	
	public override string GetVerticalAxis()
	{
		return "Vertical";
	}
	
	public override string GetPauseButtonID()
	{
		return "PauseTVOS";
	}
	
	public override string GetFireButtonID()
	{
		return "ClickTVOS";
	}
}
