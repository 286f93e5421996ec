using UnityEngine;
using System.Collections;

/// <summary>
/// Controls a button with animator connected. Has a toggle function that works with the animator.
/// Sigh, should be called UIToggleInputComponent, as its an input.
/// </summary>
public class UIToggleComponent : MonoBehaviour
{
	private Animator	m_pAnimator;
	private bool		m_bCanToggle;

	public System.Action<bool>		OnToggle		= (bool a) => {};


	private void Awake()
	{
		m_pAnimator		= GetComponent<Animator>();

		// Toggling is allowed until the first toggle starts the lockout.
		m_bCanToggle	= true;
	}

	public void SetInitialValue(bool bOn)
	{
		m_pAnimator.SetBool("bOn", bOn);

		if(bOn)
		{
			// Jumps straight to the end state with no transition.
			m_pAnimator.Play("ToggleOn");
		}
		else
		{
			m_pAnimator.Play("ToggleOff");
		}
	}

	/// <summary>
	/// Toggle the on/off state, invokes the toggled action. Disables the toggle command until the animation is complete
	/// </summary>
	public void Toggle()
	{
		if(m_bCanToggle)
		{
			bool bOn						= !m_pAnimator.GetBool("bOn");
			m_pAnimator.SetBool("bOn", bOn);
			// Listeners are told of the new state before the lockout starts.
			OnToggle.Invoke(bOn);

			m_bCanToggle					= false;
			StartCoroutine(WaitThenEnableToggle());
		}
	}

	private IEnumerator WaitThenEnableToggle()
	{
		// Presses within 0.35 s are ignored, and WaitForSeconds follows timescale.
		yield return new WaitForSeconds(0.35f);

		m_bCanToggle = true;
	}

	public bool IsOn()
	{
		return(m_pAnimator.GetBool("bOn"));
	}
}
