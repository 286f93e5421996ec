/*
 * Windows layout of the Xbox pad with the same button roles as the console one; trigger axes are
 * returned raw and unclamped as the speed and slow modifiers, and a held left mouse button counts
 * as primary input.
 */
using UnityEngine;

public class XboxOneInputMappingWin : InputMapping
{
	
	 public override string GetSubmitButtonID()
	{
		return "XboxAWin";
	}
	
	public override string GetCancelButtonID()
	{
		return "XboxBWin";		
	}

	public override string GetHorizontalAxis()
	{
		return "XboxDPadHorizontalWin";
	}
	
	public override string GetVerticalAxis()
	{
		return "XboxDPadVerticalWin";		
	}
	
	public override string GetPauseButtonID()
	{
		return "XboxStartWin";
	}
	
	public override string GetFireButtonID()
	{
		return "XboxAWin";
	}

	public override string GetSwipeLeftButtonID()
	{
		return "XboxLBWin";
	}

	public override string GetSwipeRightButtonID()
	{
		return "XboxRBWin";
	}

	public override string GetCycleButtonID()
	{
		return "XboxXWin";
	}

	public override string GetStarInfoButtonID()
	{
		return "XboxYWin";
	}

	public override float GetSpeedUp()
	{
		return Input.GetAxisRaw("XboxRTWin");
	}

	public override float GetSlowDown()
	{
		return Input.GetAxisRaw("XboxLTWin");
	}

	public override bool IsPrimaryInputDown()
	{
		// GetMouseButton stays true on every frame the button is held, not just the first.
		return Input.GetMouseButton(0);
	}


}
