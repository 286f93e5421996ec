/*
 * Runs the main menu section as a chain of commands: setup, then waiting for input on the logo,
 * then animating to the menu, then the main state. Each command reports completion through
 * OnComplete, and the screen swaps in the next one. It forwards each command's section, tween,
 * highlight and back-button requests to its own delegates. ForceSetup lets the menu start already
 * laid out when startup skips it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuMenuScreen : MainMenuScreen
{
    private MainMenuCommand m_pCurrentCommand;
    private RectTransform m_pPosition;
    private const int HALF_WIDTH = 768;
    private Transform m_pMenuContainer;

    public MainMenuMenuScreen(Transform pCanvas) : base(pCanvas)
    {
        m_pPosition = m_pCanvas.FindChild("ScrollView/ScrollContents/MainMenuPosition") as RectTransform;
        m_pMenuContainer = m_pPosition.FindChild("MainMenuContainer");
    }

    public override void Activate()
    {
        // A null command means the intro has not run yet; on later visits the menu goes straight
        // to its main state with Play selected.
        if (m_pCurrentCommand == null)
        {
            SwitchCommand(new MainMenuSetup());
        }
        else
        {
            SwitchCommand(new MainMenuMainState(m_pCanvas, true));
        }
    }

    public override void Update(float fDelta)
    {
        if (m_pCurrentCommand != null)
        {
            m_pCurrentCommand.Update(fDelta);
        }
    }

    public override void ForceSetup()
    {
        // Jumps both animators to their finished state, so the menu looks set up without playing
        // the intro.
        m_pMenuContainer.FindChild("LogoContainer").GetComponent<Animator>().Play("SetUpComplete");
        m_pMenuContainer.GetComponent<Animator>().Play("SetUpComplete");
        SwitchCommand(new MainMenuMainState(m_pCanvas, false));
    }

    void SwitchCommand(MainMenuCommand pNewCommand)
    {
        m_pCurrentCommand = pNewCommand;
        m_pCurrentCommand.OnComplete += CommandComplete;
        m_pCurrentCommand.MoveToSection += MoveToSection;
        m_pCurrentCommand.ChangeTween += ChangeTween;
        // These two forward through lambdas, which read the screen's delegate when invoked instead
        // of taking its value at subscription.
        m_pCurrentCommand.ChangeHighlightBehaviour += (LevelSelectMaintainHighlightBehaviour pNewBehaviour) => ChangeHighlightBehaviour(pNewBehaviour);
        m_pCurrentCommand.ChangeBackButtonBehaviour += (BackButtonBehaviour pNewBehaviour) => ChangeBackButtonBehaviour(pNewBehaviour);
    }

    void CommandComplete()
    {
        // A completed main state has no successor, so it stays current.
        if (m_pCurrentCommand is MainMenuSetup)
        {
            SwitchCommand(new MainMenuWaitForInput(
                m_pMenuContainer.FindChild("LogoContainer/ClickArea").GetComponent<Button>(),
                m_pMenuContainer.FindChild("LogoContainer").GetComponent<IntroScreenAnimationListener>(),
                m_pCanvas.FindChild("ScrollView").GetComponent<ScrollRect>()
            ));
        }
        else if (m_pCurrentCommand is MainMenuWaitForInput)
        {
            SwitchCommand(new MainMenuAnimateToMenu(
                m_pMenuContainer.FindChild("LogoContainer").GetComponent<Animator>(), 
                m_pMenuContainer.GetComponent<Animator>(),
                m_pMenuContainer.FindChild("LogoContainer").GetComponent<IntroScreenAnimationListener>(),
                m_pMenuContainer.GetComponent<IntroScreenAnimationListener>()
            ));
        }
        else if (m_pCurrentCommand is MainMenuAnimateToMenu)
        {
            SwitchCommand(new MainMenuMainState(m_pCanvas, true));
        }
    }

    public override float GetPosition()
    {
        // Adds the fixed half width of 768 to the anchor x, so an anchor of 1000 gives 1768.
        return m_pPosition.anchoredPosition.x + HALF_WIDTH;
    }
}
