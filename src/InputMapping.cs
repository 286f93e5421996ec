/*
 * Names the Unity input buttons and axes for one controller layout: the core menu buttons are
 * abstract, optional actions default to empty names and zero modifiers, and the two navigation
 * checks are shared by every layout.
 */
using UnityEngine;

public abstract class InputMapping   
{
	public abstract string GetSubmitButtonID();
	public abstract string GetCancelButtonID();
	public abstract string GetHorizontalAxis();
	public abstract string GetVerticalAxis();
	public abstract string GetPauseButtonID();
	public abstract string GetFireButtonID();

	public virtual string GetSwipeRightButtonID()
	{
		return string.Empty;
	}

	public virtual string GetSwipeLeftButtonID()
	{
		return string.Empty;
	}

	public virtual string GetCycleButtonID()
	{
		return string.Empty;
	}

	public virtual string GetStarInfoButtonID()
	{
		return string.Empty;
	}

	public virtual float GetSpeedUp()
	{
		return 0f;
	}

	public virtual float GetSlowDown()
	{
		return 0f;
	}

	public virtual bool IsPrimaryInputDown()
	{
		
		return false;
	}

	public virtual string GetDebugToggle()
	{
		return string.Empty;
	}

    public bool IsNavigationDown()
	{
        // True if either axis leaves the 0.1 dead zone or is pressed this frame; a horizontal
        // value of 0.05 with no press gives false.
        if(Mathf.Abs(Input.GetAxis(GetHorizontalAxis())) > 0.1f ||
           Mathf.Abs(Input.GetAxis(GetVerticalAxis())) > 0.1f ||
           Input.GetButtonDown(GetHorizontalAxis()) ||
           Input.GetButtonDown(GetVerticalAxis()))
        {
            return true;
        }

        return false;
	}

	public bool IsDownNavigationDown()
	{
		// Any nonzero vertical value counts here, whether up or down.
		if(Input.GetAxis(GetVerticalAxis()) != 0f ||
		   Input.GetButtonDown(GetVerticalAxis()))
		{
			return true;
		}

		return false;
	}

	public virtual bool ShouldPointerModuleBeActive()
	{
		return true;
	}
}
