using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This is the UI Fast Forward component that mobile devices will use. Since you
/// can't change the speed via buttons and it must be on screen all the time.
/// </summary>
public class UIComponentFastForwardMobile : UIComponent
{
	protected UIComponentFastFowardSharedInstant	m_pFastForwardLogic;

	/// <summary>
	/// Default constructor
	/// </summary>
	public UIComponentFastForwardMobile()
	{
		// Runs in the constructor, so the "UI" object and its children must already exist when
		// this component is created.
		SetUpAndEnableUI();
	}

	/// <summary>
	/// Prepares the UI used in the component and sets the delegate for changing the ff speed.
	/// </summary>
	private void SetUpAndEnableUI()
	{
		GameObject pUICanvas = GameObject.Find("UI");
		// Path must match the scene hierarchy exactly; a missing child makes the next line throw.
		Transform pFastForwardContainer = pUICanvas.transform.FindChild("UIContainer/BottomMidUI/FastForwardMobile");
		pFastForwardContainer.gameObject.SetActive(true);

		Slider pSlider = pFastForwardContainer.GetComponent<Slider>();
		// Every user drag of the slider is routed through SpeedChanged below.
		pSlider.onValueChanged.AddListener
		(
			(fValue) => 
			{ 
				SpeedChanged(fValue); 
			}
		);
		// Created after the listener is added but before any user drag, so the listener can call
		// it safely.
		m_pFastForwardLogic = new UIComponentFastFowardSharedInstant(pFastForwardContainer);
	}

	/// <summary>
	/// Called whenever the slider changes
	/// </summary>
	/// <param name="fValue">The slider normalized value (0-1)</param>
	protected void SpeedChanged(float fValue)
	{
		// Piecewise map from slider position to speed: 0.25 gives 0.5, 0.75 gives 3.5.
		float fSpeed = 1f;
		//Pos 0 = 0.1f speed
		//Pos 0.5f = 1f speed
		//Pos 1 = 6f speed
		if (fValue < 0.5f)
		{
			// Floor of 0.1 keeps the game from stopping completely when the slider sits at the far
			// left.
			fSpeed = System.Math.Max(fValue * 2f, 0.1f);
		}
		else
		{
			// Upper half is linear from 1 at 0.5 up to 6 at 1.0.
			fSpeed = 1f + ((fValue - 0.5f) * 10);
		}

		m_pFastForwardLogic.SpeedChanged(fSpeed);
	}

	/// <summary>
	/// Update, does nothing for this component
	/// </summary>
	/// <param name="fDelta">Delta time</param>
	public override void Update(float fDelta) {}
}
