/*
 * PS Vita layout with the same button roles as the PS4 one; the modifiers come from the right
 * stick alone, and a touch that starts this frame counts as primary input.
 */
using UnityEngine;

public class PSVitaInputMapping : InputMapping
{
	
	 public override string GetSubmitButtonID()
	{
		return "PSVCross";
	}
	
	public override string GetCancelButtonID()
	{
		return "PSVCircle";
	}
	
	public override string GetHorizontalAxis()
	{
		return "PSVDPadHorizontal";
	}
	
	public override string GetVerticalAxis()
	{
		return "PSVDPadVertical";
	}
	
	public override string GetPauseButtonID()
	{
		return "PSVStart";
	}
	
	public override string GetFireButtonID()
	{
		return "PSVCross";
	}

	public override string GetCycleButtonID()
	{
		return "PSVSquare";
	}

	public override string GetStarInfoButtonID()
	{
		return "PSVTriangle";
	}

	public override string GetSwipeLeftButtonID()
	{
		return "PSVL1";
	}

	public override string GetSwipeRightButtonID()
	{
		return "PSVR1";
	}

	public override float GetSlowDown()
	{
		float fValue = Input.GetAxisRaw("PSVRightStick");
		// Only the negative half of the stick slows: -0.7 gives 0.7, while any positive value
		// gives 0; GetSpeedUp keeps the positive half.
		fValue = Mathf.Min(0f, fValue);
		return Mathf.Abs(fValue);
	}

	public override float GetSpeedUp()
	{
		float fValue = Input.GetAxisRaw("PSVRightStick");
		fValue = Mathf.Max(0f, fValue);
		return fValue;
	}
	
	public override bool IsPrimaryInputDown()
	{
        // True if any touch is in its Began phase this frame.
        for (int i = 0; i < Input.touches.Length; i++)
        {
            if(Input.touches[i].phase == TouchPhase.Began)
            {
                return true;
            }
        }

        return false;
    }

}
