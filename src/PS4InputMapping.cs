/*
 * PS4 layout: Cross serves as both submit and fire, the shoulder buttons swipe, and the right
 * stick combines with a trigger to give speed and slow modifiers in 0..1; it also asks for the
 * pointer-free input module.
 */
using UnityEngine;

public class PS4InputMapping : InputMapping
{
	
	 public override string GetSubmitButtonID()
	{
		return "PS4Cross";
	}
	
	public override string GetCancelButtonID()
	{
		return "PS4Circle";
	}
	
	public override string GetHorizontalAxis()
	{
		return "PS4DPadHorizontal";
	}
	
	public override string GetVerticalAxis()
	{
		return "PS4DPadVertical";
	}
	
	public override string GetPauseButtonID()
	{
		return "PS4Start";
	}
	
	public override string GetFireButtonID()
	{
		return "PS4Cross";
	}

	public override string GetCycleButtonID()
	{
		return "PS4Square";
	}

	public override string GetStarInfoButtonID()
	{
		return "PS4Triangle";
	}

	public override string GetSwipeLeftButtonID()
	{
		return "PS4L1";
	}

	public override string GetSwipeRightButtonID()
	{
		return "PS4R1";
	}

	public override float GetSlowDown()
	{
		float fValue = Input.GetAxisRaw("PS4RightStick");
		// Stick 0 with L2 at 0.6 gives -0.6, which is clamped and made positive as 0.6; stick 0.5
		// with L2 at 0.3 gives 0.2, which is clamped to 0.
		fValue -= Input.GetAxisRaw("PS4L2");
		fValue = Mathf.Clamp(fValue, -1f, 0f);
		return Mathf.Abs(fValue);
	}

	public override float GetSpeedUp()
	{
		float fValue = Input.GetAxisRaw("PS4RightStick");
		fValue += Input.GetAxisRaw("PS4R2");
		fValue = Mathf.Clamp01(fValue);
		return fValue;
	}

	public override bool ShouldPointerModuleBeActive()
	{
		return false;
	}

	public override string GetDebugToggle()
	{
		return "PS4L3";
	}
}
