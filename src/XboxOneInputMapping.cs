/*
 * Xbox One layout: A serves as submit and fire, the bumpers swipe, X cycles, Y shows star info,
 * and the right stick combines with a trigger into speed and slow modifiers in 0..1.
 */
using UnityEngine;

public class XboxOneInputMapping : InputMapping
{
	
	 public override string GetSubmitButtonID()
	{
		return "XboxOneA";
	}
	
	public override string GetCancelButtonID()
	{
		return "XboxOneB";
	}
	
	public override string GetHorizontalAxis()
	{
		return "XboxOneDPadHorizontal";
	}
	
	public override string GetVerticalAxis()
	{
		return "XboxOneDPadVertical";
	}
	
	public override string GetPauseButtonID()
	{
		return "XboxOneStart";
	}
	
	public override string GetFireButtonID()
	{
		return "XboxOneA";
	}

	public override string GetSwipeLeftButtonID()
	{
		return "XboxOneLB";
	}

	public override string GetSwipeRightButtonID()
	{
		return "XboxOneRB";
	}

	public override string GetCycleButtonID()
	{
		return "XboxOneX";
	}

	public override string GetStarInfoButtonID()
	{
		return "XboxOneY";
	}

	public override float GetSpeedUp()
	{
		float fValue = Input.GetAxisRaw("XboxOneRightStick");
		// Stick -0.4 with RT fully pressed at 1 gives 0.6; stick 0.8 with RT at 0.5 gives 1.3,
		// which is clamped to 1.
		fValue += Input.GetAxisRaw("XboxOneRT");
		fValue = Mathf.Clamp01(fValue);
		return fValue;
	}

	public override float GetSlowDown()
	{
		float fValue = Input.GetAxisRaw("XboxOneRightStick");
		// This is the same sum as the PS4 mapping, with LT subtracted.
		fValue -= Input.GetAxisRaw("XboxOneLT");
		fValue = Mathf.Clamp(fValue, -1f, 0f);
		return Mathf.Abs(fValue);
	}

	public override string GetDebugToggle()
	{
		return "XboxOneL3";
	}
}
