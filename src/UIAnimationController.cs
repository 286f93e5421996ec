/*
 * Shows or hides the main game UI through the animator's bShow flag, tracks that state, and raises
 * OnHide whenever it is hidden.
 */
using System;
using UnityEngine;

public class UIAnimationController : MonoBehaviour
{
	private Animator m_pAnimator;

	private bool m_bUIShown;

	public Action OnHide = delegate
	{
	};

	private void Awake()
	{
		this.m_pAnimator = base.GetComponent<Animator>();
		this.m_bUIShown = true;
		this.ShowUIAnim();
	}

	public bool IsUIOut()
	{
		return this.m_bUIShown;
	}

	public void HideUIAnim()
	{
		this.m_bUIShown = false;
		this.m_pAnimator.SetBool("bShow", this.m_bUIShown);
		this.OnHide();
	}

	public void ShowUIAnim()
	{
		this.m_bUIShown = true;
		this.m_pAnimator.SetBool("bShow", this.m_bUIShown);
	}

	public void InstantHideUI()
	{
		this.m_bUIShown = false;
		this.m_pAnimator.SetBool("bShow", this.m_bUIShown);
		// Jumps straight to the GameUIStaticOut state on layer 0 instead of animating out.
		this.m_pAnimator.Play("GameUIStaticOut", 0, -1f);
		this.OnHide();
	}
}
