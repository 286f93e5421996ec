/*
 * Moves from the logo to the menu. The constructor triggers the logo's text-out animation. When
 * the logo listener reports that it has finished, the menu animator gets GoToMenu and the command
 * completes. Update does no per-frame work.
 */
using UnityEngine;

public class MainMenuAnimateToMenu : MainMenuCommand
{
    private Animator m_pMenuAnim;

    public MainMenuAnimateToMenu(Animator pLogoAnim, Animator pMenuAnim, IntroScreenAnimationListener pLogoListener, IntroScreenAnimationListener pMenuListener)
    {
        m_pMenuAnim = pMenuAnim;

        pLogoAnim.SetTrigger("AnimOutText");

        pLogoListener.OnAnimationComplete += new System.Action(AnimLogoUp);
    }

    private void AnimLogoUp()
    {
        m_pMenuAnim.SetTrigger("GoToMenu");

        OnComplete();
    }

    public override void Update(float fDelta)
    {
    }
}
