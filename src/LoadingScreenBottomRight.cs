/*
 * Drives a corner loading indicator with two Animator states. The IntroScreenAnimationListener on
 * the loading screen signals when an animation ends, and that is passed on as OnAnimationComplete.
 * Only a progress of exactly 1.0 raises OnComplete.
 */
using UnityEngine;

public class LoadingScreenBottomRight : LoadingScreenType
{
    private Animator m_pAnim;
    private IntroScreenAnimationListener m_pAnimListener;

    public LoadingScreenBottomRight(LoadingScreen pLoadingScreen)
    {
        m_pAnim = pLoadingScreen.GetComponent<Animator>();
        m_pAnimListener = pLoadingScreen.GetComponent<IntroScreenAnimationListener>();
        // The lambda reads the field when it runs, so handlers that LoadingScreen adds later are
        // still reached.
        m_pAnimListener.OnAnimationComplete += () => { OnAnimationComplete(); };
    }

    public override void Show()
    {
        m_pAnim.Play("LoadingScreenBottomRightAnimIn");
    }

    public override void Hide()
    {
        m_pAnim.Play("LoadingScreenBottomRightAnimOut");
    }

    public override void OnProgress(float fProgress)
    {
        // An exact comparison is enough because LoadingOperationLevel reports the literal 1.0f at
        // the end.
        if (fProgress == 1.0f)
        {
            OnComplete();
        }
    }

    public override void Update()
    {
        // animation based so nothing to do here
    }
}
