/*
 * macOS layout of the Xbox pad: A submits and fires, the bumpers swipe, X cycles and Y shows star
 * info; the triggers are remapped into the modifiers, and a held left mouse button counts as
 * primary input.
 */
using UnityEngine;

public class XboxOneOSXInputMapping : InputMapping
{
	
	 public override string GetSubmitButtonID()
	{
		return "XboxAMac";
	}
	
	public override string GetCancelButtonID()
	{
		return "XboxBMac";		
	}

	public override string GetHorizontalAxis()
	{
		return "XboxDPadHorizontalMac";
	}
	
	public override string GetVerticalAxis()
	{
		return "XboxDPadVerticalMac";		
	}

	public override string GetPauseButtonID()
	{
		return "XboxStartMac";
	}
	
	public override string GetFireButtonID()
	{
		return "XboxAMac";
	}

	public override string GetSwipeLeftButtonID()
	{
		return "XboxLBMac";
	}

	public override string GetSwipeRightButtonID()
	{
		return "XboxRBMac";
	}

	public override string GetCycleButtonID()
	{
		return "XboxXMac";
	}

	public override string GetStarInfoButtonID()
	{
		return "XboxYMac";
	}

	public override float GetSpeedUp()
	{
		float fValue = Input.GetAxisRaw("XboxRTMac");

		// An exact 0 returns 0 rather than 0.5; otherwise a raw -1 maps to 0, 0.5 to 0.75 and 1 to
		// 1, and GetSlowDown does the same for LT.
		if(fValue == 0f)
		{
			return 0f;
		}

		return (fValue + 1f) / 2f;
	}

	public override float GetSlowDown()
	{
		float fValue = Input.GetAxisRaw("XboxLTMac");

		if(fValue == 0f)
		{
			return 0f;
		}

		return (fValue + 1f) / 2f;
	}

	public override bool IsPrimaryInputDown()
	{
		return Input.GetMouseButton(0);
	}
}
