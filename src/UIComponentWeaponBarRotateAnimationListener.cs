using UnityEngine;

public class UIComponentWeaponBarRotateAnimationListener : MonoBehaviour
{
	private Animator	m_pAnimator;

	public System.Action	OnCycle	= () => {};

	private void Awake()
	{
		m_pAnimator 	= GetComponent<Animator>();
	}

	/// <summary>
	/// Invoked as an animation event within the rotate animation
	/// </summary>
	public void OnCycleAnimation()
	{
		// Called from the animation clip, so the cycle happens mid-animation.
		OnCycle.Invoke();
	}

	public void StartCycle()
	{
		m_pAnimator.SetTrigger("CycleWeapon");
	}
}
