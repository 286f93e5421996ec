/*
 * Wraps the intro logo animator behind four show/hide calls, and callers learn that a call has
 * finished through the shared listener's OnAnimationComplete. The locator returns the Personal
 * edition. In that edition, ShowUnityLogo and HideCatTrapLogo raise that event at once instead of
 * animating, so callers must attach their handler before making those calls. The other calls set
 * animator triggers or a bool, and their completion arrives later through AnimationComplete.
 */
using System;
using UnityEngine;

public class IntroScreenAnimationListener : MonoBehaviour
{
	/// <summary>
	/// Starts as an empty delegate, and removing handlers with -= leaves that empty one in place,
	/// so AnimationComplete can always invoke it.
	/// </summary>
	public Action OnAnimationComplete = delegate() {};

	public void AnimationComplete()
	{
		OnAnimationComplete();
	}
}

public class IntroScreenAnimationsResourceLocator
{
	public static IntroScreenAnimations GetAnims(Animator pAnim, IntroScreenAnimationListener pAnimListener)

	{
		return new IntroScreenAnimationsPersonalEdition(pAnim, pAnimListener);
	}
}

public abstract class IntroScreenAnimations
{
	public IntroScreenAnimationListener m_pAnimListener;
	protected Animator m_pAnim;

	public abstract void ShowCatTrapLogo();
	public abstract void ShowUnityLogo();
	public abstract void HideCatTrapLogo();
	public abstract void HideUnityLogo();

	public IntroScreenAnimations(Animator pIntroAnimator, IntroScreenAnimationListener pAnimListener)
	{
		m_pAnim = pIntroAnimator;
		m_pAnimListener = pAnimListener;
	}

	public IntroScreenAnimationListener GetListener()
	{
		return m_pAnimListener;
	}
}

public class IntroScreenAnimationsPersonalEdition : IntroScreenAnimations
{
	public IntroScreenAnimationsPersonalEdition(Animator pIntroAnimator, IntroScreenAnimationListener pAnimListener) : base(pIntroAnimator, pAnimListener) {}

	public override void ShowCatTrapLogo ()
	{
		m_pAnim.SetTrigger("ShowLogo");	
	}

	public override void HideCatTrapLogo ()
	{
		// Completion is raised straight away, so the caller's next handler runs inside this call.
		m_pAnimListener.OnAnimationComplete();
	}

	public override void ShowUnityLogo ()
	{
		m_pAnimListener.OnAnimationComplete();
	}

	public override void HideUnityLogo ()
	{
		m_pAnim.SetTrigger("HideLogo");
	}

}

public class IntroScreenAnimationsProEdition : IntroScreenAnimations
{
	public IntroScreenAnimationsProEdition(Animator pIntroAnimator, IntroScreenAnimationListener pAnimListener) : base(pIntroAnimator, pAnimListener) {}

	public override void ShowCatTrapLogo ()
	{
		m_pAnim.SetTrigger("ShowLogo");	
	}

	public override void HideCatTrapLogo ()
	{
		m_pAnim.SetTrigger("HideLogo");
	}

	public override void ShowUnityLogo ()
	{
		m_pAnim.SetTrigger("ShowUnity");
	}

	public override void HideUnityLogo ()
	{
		m_pAnim.SetBool("bShow", false);
	}

}
