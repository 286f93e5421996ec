/*
 * Holds the intro until the logo animation has finished and the player continues, either by
 * clicking the logo or through the located continue behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuWaitForInput : MainMenuCommand
{
    private bool m_bReadyForInput;
    SplashContinueBehaviour m_pContinueBehaviour;

    public MainMenuWaitForInput(Button pButton, IntroScreenAnimationListener pLogoAnimListener, ScrollRect pScroll)
    {
        // Scrolling stays off while waiting; MainMenuMainState turns it back on.
        pScroll.enabled = false;
        pButton.onClick.AddListener(() =>
            {
                InputReceived();
            }
        );

        pLogoAnimListener.OnAnimationComplete += () =>
        {
            m_bReadyForInput = true;
        };

        m_pContinueBehaviour = SplashContinueBehaviourResourceLocator.GetBehaviour();
        m_pContinueBehaviour.TriggerContinue += () =>
        {
            InputReceived();
        };
    }

    public override void Update(float fDelta)
    {
        m_pContinueBehaviour.Update();
    }

    void InputReceived()
    {
        // Input that arrives before the logo animation finishes is dropped, not queued.
        if (m_bReadyForInput)
        {
            OnComplete();
        }
    }
}
