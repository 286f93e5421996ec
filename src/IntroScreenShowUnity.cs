/*
 * Loads tutorial data, then plays the logo out and raises OnComplete once the listener reports
 * that the animation has finished.
 */
using UnityEngine;

public class IntroScreenShowUnity : IntroScreenAction
{
	private IntroScreenAnimations m_pAnims;

	public IntroScreenShowUnity(IntroScreenAnimations pAnims)
	{
		m_pAnims = pAnims;
		Preload();	
	}

	private void Preload()
	{
		TutorialData.GetInstance().GetData();
        AnimOut();
    }

	private void AnimOut()
	{
        m_pAnims.HideUnityLogo();
        // Attaching after the hide call works because the Personal edition's HideUnityLogo only
        // sets a trigger, so completion comes in a later frame.
        m_pAnims.GetListener().OnAnimationComplete += AnimOutComplete;
	}

	private void AnimOutComplete()
	{
		m_pAnims.GetListener().OnAnimationComplete -= AnimOutComplete;
		OnComplete();
	}
}
