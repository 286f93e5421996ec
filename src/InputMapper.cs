/*
 * Static input queries for gameplay, all routed through one InputMapping that
 * InputMappingResourceLocator supplies when the class is first touched. Button checks read the
 * mapping's names and pass them to Unity's Input. Swipe, cycle and debug-toggle checks report not
 * pressed when the mapping returns an empty name, instead of querying Input.
 */
using UnityEngine.EventSystems;
using UnityEngine;

public class InputMapper  
{
    private static InputMapping m_pInputMapping;

	static InputMapper()
	{
		m_pInputMapping = InputMappingResourceLocator.GetMapping();
    }
	public static bool CancelButtonDown()
	{
		return Input.GetButtonDown(m_pInputMapping.GetCancelButtonID());
	}
	
	public static bool PauseButtonDown()
	{
		return Input.GetButtonDown(m_pInputMapping.GetPauseButtonID());
	}
	
	public static bool FireDown()
	{
		
		// Space counts as fire on every mapping, in addition to the mapping's own fire button.
		return  Input.GetKeyDown(KeyCode.Space) || Input.GetButtonDown(m_pInputMapping.GetFireButtonID());
	}

	public static bool FireHeld()
	{
		
		return Input.GetKey(KeyCode.Space) || Input.GetButton(m_pInputMapping.GetFireButtonID());
	}

	public static bool UpHeld()
	{
		bool bUp = false;
	
		// Both conditions must hold: the vertical axis name must register as a held button and the
		// raw axis must be positive; DownHeld mirrors this for negative values.
		if(Input.GetButton(m_pInputMapping.GetVerticalAxis()) && Input.GetAxisRaw(m_pInputMapping.GetVerticalAxis()) > 0)
		{
			bUp = true;
		}
		
		return bUp;
	}
	
	public static bool DownHeld()
	{
		bool bDown = false;
	
		if(Input.GetButton(m_pInputMapping.GetVerticalAxis()) && Input.GetAxisRaw(m_pInputMapping.GetVerticalAxis()) < 0)
		{
			bDown = true;
		}
		
		return bDown;
	}

	public static float GetVerticalAxis()
	{
		return Input.GetAxisRaw(m_pInputMapping.GetVerticalAxis());
	}

	/// <summary>
	/// Returns 0 unless the mapping overrides GetSpeedUp, and GetSlowDown below works the same way.
	/// </summary>
	public static float GetSpeedUpModifier()
	{
		return m_pInputMapping.GetSpeedUp();
	}

	public static float GetSlowDownModifier()
	{
		return m_pInputMapping.GetSlowDown();
	}

	public static bool SwipeRightDown()
	{
		string strButton = m_pInputMapping.GetSwipeRightButtonID();
		return IsButtonValidAndDown(strButton);
	}

	public static bool SwipeLeftDown()
	{
		string strButton = m_pInputMapping.GetSwipeLeftButtonID();
		return IsButtonValidAndDown(strButton);
	}

	public static bool CycleWeaponDown()
	{
		string strButton = m_pInputMapping.GetCycleButtonID();
		return IsButtonValidAndDown(strButton);
	}
	
	public static bool ConversationProgressDown()
	{
        return Input.GetButtonDown(m_pInputMapping.GetSubmitButtonID());
    }

	public static bool PauseAndCancelDown()
	{
		return Input.GetButtonDown(m_pInputMapping.GetPauseButtonID()) || Input.GetButtonDown(m_pInputMapping.GetCancelButtonID());
	}

	public static bool StarInfoDown()
	{
		return Input.GetButtonDown(m_pInputMapping.GetStarInfoButtonID());
	}

	public static bool DebugToggleDown()
	{
		bool bDown = false;
		string strButton = m_pInputMapping.GetDebugToggle();

		if(!string.IsNullOrEmpty(strButton))
		{
			bDown = Input.GetButtonDown(strButton);
		}

		return bDown;
	}

	/// <summary>
	/// An empty ID means the mapping leaves the action unbound, so this returns false without
	/// asking Input about a button that has no name.
	/// </summary>
	private static bool IsButtonValidAndDown(string strButtonID)
	{
		if(string.IsNullOrEmpty(strButtonID))
		{
			return false;
		}

		return Input.GetButtonDown(strButtonID);
	}
	}
