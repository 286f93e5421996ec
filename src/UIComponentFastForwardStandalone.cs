using UnityEngine;

/// <summary>
/// The modified ff component for standalone. Makes the component smaller, also 
/// does not render if the standalone is in mobile mode. Keeps the slider the same
/// as mobile version.
/// </summary>
public class UIComponentFastForwardStandalone : UIComponent
{
	private UIComponentFastFowardSharedInstant	m_pFastForwardLogic;
	private UIComponentFastForwardInput			m_pInput;


	/// <summary>
	/// Default constructor
	/// </summary>
	public UIComponentFastForwardStandalone()
	{
		GameObject pUICanvas = GameObject.Find("UI");
		SetUpAndEnableUI(pUICanvas);
	}

	/// <summary>
	/// Prepares the UI used in the component and sets up the inputs
	/// </summary>
	/// <param name="pUICanvas">The UI gameobject</param>
	private void SetUpAndEnableUI(GameObject pUICanvas)
	{
		// Child name is spelled "FastForwardStandlone" in the hierarchy; the lookup string must
		// match it.
		Transform pFastForwardContainer = pUICanvas.transform.FindChild("UIContainer/BottomMidUI/FastForwardStandlone");
		pFastForwardContainer.gameObject.SetActive(true);
		m_pFastForwardLogic				= new UIComponentFastFowardSharedInstant(pFastForwardContainer);

		//Init the input
		m_pInput						= new UIComponentFastForwardInputMapped(m_pFastForwardLogic);

		//Set up speed change delegate
		m_pInput.OnSpeedChange += UpdateSpeed;
	}

	/// <summary>
	/// Update, a and d keys allow control over slider
	/// </summary>
	/// <param name="fDelta">Delta time</param>
	public override void Update(float fDelta)
	{
		// A takes precedence when both keys are held, because of else-if.
		if(Input.GetKey(KeyCode.A))
		{
			m_pInput.ModifySpeed(-1f);
		}
		else if(Input.GetKey(KeyCode.D))
		{
			m_pInput.ModifySpeed(1f);
		}

		// Input is updated every frame even without a key press.
		m_pInput.Update(fDelta);
	}

	/// <summary>
	/// Called when the input changes the speed
	/// </summary>
	/// <param name="fSpeed">New target speed</param>
	private void UpdateSpeed(float fSpeed)
	{
		m_pFastForwardLogic.SpeedChanged(fSpeed);
	}
}
