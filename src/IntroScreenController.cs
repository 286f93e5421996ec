/*
 * Runs the intro as a chain of three steps: IntroScreenShowLogo, then IntroScreenShowUnity, then
 * IntroScreenTriggerIntroLoading. Each step is created when the previous one raises OnComplete.
 * Start takes the animator and listener that all steps share from the "Background" child of
 * "LogoCanvas".
 */
using UnityEngine;

public class IntroScreenController : MonoBehaviour 
{
	private IntroScreenAction m_pCurrentAction;
	private Transform m_pCanvas;
	private IntroScreenAnimations m_pAnims;

	void Start()
	{
		m_pCanvas = GameObject.Find("LogoCanvas").transform;
		
		Animator pAnim = m_pCanvas.FindChild("Background").GetComponent<Animator>();
		IntroScreenAnimationListener pListener = m_pCanvas.FindChild("Background").GetComponent<IntroScreenAnimationListener>();
		m_pAnims = IntroScreenAnimationsResourceLocator.GetAnims(pAnim, pListener);
		
		ShowLogo();
	}

	private void ShowLogo()
	{
		m_pCurrentAction = new IntroScreenShowLogo(m_pAnims);
		// The handler is attached after the constructor has started the step, which works because
		// this step's first completion comes later from an animation event.
		m_pCurrentAction.OnComplete += ShowUnity;
	}

	private void ShowUnity()
	{
		m_pCurrentAction = new IntroScreenShowUnity(m_pAnims);
		m_pCurrentAction.OnComplete += ShowExtraLoading;
	}

	private void ShowExtraLoading()
	{
		m_pCurrentAction = new IntroScreenTriggerIntroLoading(this);
		m_pCurrentAction.OnComplete += OnComplete;
	}

	private void OnComplete()
	{
		LoadingScreen.StaticSceneLoad("LevelSelect");
	}

}
