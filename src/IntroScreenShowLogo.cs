/*
 * Plays the logo in, then starts the async prefab preload, creates the loading screen, hides the
 * logo, shows the Unity logo and raises OnComplete. Each handler removes itself from the shared
 * listener before attaching the next. With the Personal edition, everything after the first
 * animation runs within a single call.
 */
using UnityEngine;

public class IntroScreenShowLogo : IntroScreenAction
{
	private IntroScreenAnimations m_pAnims;

	public IntroScreenShowLogo(IntroScreenAnimations pAnims)
	{
		m_pAnims = pAnims;
		AnimIn();	
	}

	private void AnimIn()
	{
		m_pAnims.GetListener().OnAnimationComplete += OnAnimInComplete;
        m_pAnims.ShowCatTrapLogo();
	}

	private void OnAnimInComplete()
	{
		m_pAnims.GetListener().OnAnimationComplete -= OnAnimInComplete;
		Singleton<PrefabPreloader>.Instance.LoadAsync();
		PreloadLoadingScreen();
	}
	private void PreloadLoadingScreen()
	{
		LoadingScreen.CreateLoadingScreen();
		AnimOut();
	}

	private void AnimOut()
	{
		m_pAnims.GetListener().OnAnimationComplete += AnimOutComplete;
		m_pAnims.HideCatTrapLogo();
	}

	private void AnimOutComplete()
	{
		m_pAnims.GetListener().OnAnimationComplete -= AnimOutComplete;
		m_pAnims.GetListener().OnAnimationComplete += AnimInComplete;
		m_pAnims.ShowUnityLogo();
	}

	private void AnimInComplete()
	{
		m_pAnims.GetListener().OnAnimationComplete -= AnimInComplete;
		OnComplete();
	}
}
