/*
 * Drives the scrolling main menu. It builds one screen object per Section, wires each screen's
 * events back to itself, and picks the starting screen by whether any level has been played.
 * Screens ask for section changes, tweens, highlight behaviours and back-button behaviours through
 * delegates. The controller keeps a single current tween and cancels the old one whenever a new
 * one arrives. Each frame it advances or cancels the tween, updates every screen, sends the cancel
 * button to the back behaviour, and updates the active-object manager and the highlight behaviour.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class MainMenuController : MonoBehaviour
{
    /// <summary>
    /// Values double as indices into m_pScreens; Count is not a screen and only sizes that array.
    /// </summary>
    public enum Section
    {
        Settings,
        MainMenu,
        LevelSelect,
        Count
    };

    private MainMenuCommand m_pCurrentCommand;

    private Transform m_pCanvas;
    /// <summary>
    /// The one running scroll tween, or null when none is running, in which case Update skips the
    /// tween step.
    /// </summary>
    private MainMenuTween m_pCurrentTween;
    private MainMenuScreen[] m_pScreens;
    private ScrollRect m_pScroll;
    private LevelSelectActiveManager m_pActiveObjects;
    private InputMapping m_pInput;
    private LevelSelectMaintainHighlightBehaviour m_pHiglights;
    private BackButtonBehaviour m_pBackBehaviour;

    // Use this for initialization
    void Start()
    {
        m_pCanvas = GameObject.Find("LevelSelectCanvas").transform;
        // Screens must exist before JumpToStartScreen indexes them and before their events can
        // reach this controller.
        SetUpScreens();

        m_pScroll = m_pCanvas.FindChild("ScrollView").GetComponent<ScrollRect>();
        m_pInput = InputMappingResourceLocator.GetMapping();

        // Placeholder highlight and back behaviours are installed before any screen activates, so
        // Update always has objects to call; the main menu's main state replaces them later
        // through the screens' events.
        ChangeHighlightBehaviour(new LevelSelectMaintainHighlightDummy());
        m_pBackBehaviour = new LevelSelectBackButtonBehaviourDummy();

        JumpToStartScreen();
        SetUpObjectActiveManagement();

        Singleton<GameTracker>.Instance.SendEvent("MoveToLevelSelect", null);
    }

    void JumpToStartScreen()
    {
        // A new player lands on the main menu and its intro sequence, while a returning player
        // goes straight to level select.
        if ( !Singleton<LevelData>.Instance.HasLevelBeenPlayed() )
        {
            GoToSectionInstant(Section.MainMenu);
        }
        else
        {
            // If we are skipping the main menu this point, we need to setup the screen
            m_pScreens[(int)Section.MainMenu].ForceSetup();
            GoToSectionInstant(Section.LevelSelect);
        }
    }

    void SetUpObjectActiveManagement()
    {
        // Collects each scroll-content object with a reference x position for
        // LevelSelectActiveManager. The settings post sits at 0, and the two main menu posts sit
        // at the menu's centre, which is its anchored x plus half the container width. Signs "1"
        // to NUM_LEVELS and Credits sit at the sign parent's x plus 215, giving 54 entries with 50
        // levels.
        List<LevelSelectButtonsActiveManager.ButtonOffset> pOffsets = new List<LevelSelectButtonsActiveManager.ButtonOffset>();
        Transform pScrollContents = m_pScroll.content.transform;

        RectTransform pSettingsPostsRect = pScrollContents.FindChild("SettingsPos") as RectTransform;
        pOffsets.Add(new LevelSelectButtonsActiveManager.ButtonOffset(pSettingsPostsRect.gameObject, 0));

        RectTransform pMainMenuPositionRect = pScrollContents.FindChild("MainMenuPosition") as RectTransform;
        RectTransform pMainMenuContainerRect = pMainMenuPositionRect.FindChild("MainMenuContainer") as RectTransform;
        float fMainMenuXPos = pMainMenuPositionRect.anchoredPosition.x + pMainMenuContainerRect.sizeDelta.x / 2.0f;
        pOffsets.Add(new LevelSelectButtonsActiveManager.ButtonOffset(pMainMenuContainerRect.FindChild("SettingsPost").gameObject, fMainMenuXPos));
        pOffsets.Add(new LevelSelectButtonsActiveManager.ButtonOffset(pMainMenuContainerRect.FindChild("PlayPost").gameObject, fMainMenuXPos));

        Transform pSignPostsParent = pScrollContents.FindChild("SignPosts");
        float fSignPostsXPos = (pSignPostsParent as RectTransform).anchoredPosition.x;

        for ( int iIndex = 0; iIndex < MainMenuLevelSelectScreen.NUM_LEVELS; ++iIndex )
        {
            pOffsets.Add(new LevelSelectButtonsActiveManager.ButtonOffset(pSignPostsParent.FindChild((iIndex + 1).ToString()).gameObject, fSignPostsXPos + 215.0f));
        }
        pOffsets.Add(new LevelSelectButtonsActiveManager.ButtonOffset(pSignPostsParent.FindChild("Credits").gameObject, fSignPostsXPos + 215.0f));

        m_pActiveObjects = new LevelSelectActiveManager(m_pCanvas.FindChild("BackgroundContainer"), pOffsets.ToArray(), m_pScroll.content);
    }

    // Update is called once per frame
    void Update()
    {
        if (m_pCurrentTween != null)
        {
            // Primary input during a tween ends it at once: the tween is cancelled and cleared
            // instead of advanced.
            if (m_pInput.IsPrimaryInputDown())
            {
                m_pCurrentTween.Cancel();
                TweenComplete();
            }
            else
            {
                m_pCurrentTween.Update();
            }
        }

        for (int i = 0; i < m_pScreens.Length; i++)
        {
            m_pScreens[i].Update(Time.deltaTime);
        }

        if (InputMapper.CancelButtonDown())
        {
            m_pBackBehaviour.GoBack();
        }

        m_pActiveObjects.Update();
        m_pHiglights.Update();
    }

    void OnDestroy()
    {
        foreach (MainMenuScreen pScreen in m_pScreens)
        {
            pScreen.OnDestroy();
        }
    }

    void GoToSection(Section eSection)
    {
        SetScreen(m_pScreens[(int)eSection]);
    }

    void GoToSectionInstant(Section eSection)
    {
        SetScreen(m_pScreens[(int)eSection]);

        // SetScreen may already have queued an animated move; the instant move replaces it,
        // because ChangeTween cancels the current tween.
        if (m_pScreens[(int)eSection].MoveToOnActivate())
        {
            MoveToPointInstant(m_pScreens[(int)eSection].GetPosition());
        }
    }

    void SetScreen(MainMenuScreen pNewScreen)
    {
        float fPosition = pNewScreen.GetPosition();
        // Screens that return false here, such as level select, scroll themselves inside Activate.
        if (pNewScreen.MoveToOnActivate())
        {
            MoveToPoint(fPosition);
        }

        pNewScreen.Activate();
    }

    void MoveToPoint(float fLeftEdge)
    {
        float fHalfScreenWidth = HelperFuncs.CalcHalfScreenWidth();

        // The target is -fLeftEdge plus half the screen width; a position of 2000 with a half
        // width of 960 gives the tween -1040.
        ChangeTween(new MainMenuMoveToPosition(m_pScroll.content, m_pScroll, -fLeftEdge + fHalfScreenWidth));
    }

    void MoveToPointInstant(float fLeftEdge)
    {
        float fHalfScreenWidth = HelperFuncs.CalcHalfScreenWidth();

        ChangeTween(new MainMenuInstantMoveToPosition(m_pScroll.content, m_pScroll, -fLeftEdge + fHalfScreenWidth));
    }


    void SetUpScreens()
    {
        Transform pCanvas = GameObject.Find("LevelSelectCanvas").transform;

        m_pScreens = new MainMenuScreen[(int)Section.Count];
        m_pScreens[(int)Section.MainMenu] = new MainMenuMenuScreen(pCanvas);
        m_pScreens[(int)Section.Settings] = new MainMenuSettingsScreen(pCanvas);
        m_pScreens[(int)Section.LevelSelect] = new MainMenuLevelSelectScreen(pCanvas);

        foreach (MainMenuScreen pScreen in m_pScreens)
        {
            // Screens reach the controller only through these delegates.
            pScreen.MoveToSection += GoToSection;
            pScreen.ChangeTween += ChangeTween;
            pScreen.ChangeHighlightBehaviour += ChangeHighlightBehaviour;
            pScreen.ChangeBackButtonBehaviour += ChangeBackButtonBehaviour;
        }
    }

    void CreateDebugButtons(Transform pDebugButtonParent)
    {
        GameObject pDebugButtons = Instantiate(Resources.Load<GameObject>("DebugButtons")) as GameObject;
        pDebugButtons.transform.SetParent(pDebugButtonParent, false);
    }

    void ChangeTween(MainMenuTween pTween)
    {
        // Only one tween runs at a time, so the previous one is cancelled before the new one is
        // hooked up and initialised.
        if (m_pCurrentTween != null)
        {
            m_pCurrentTween.Cancel();
        }

        m_pCurrentTween = pTween;
        // Completion clears m_pCurrentTween, so Update stops advancing it.
        m_pCurrentTween.OnComplete += TweenComplete;
        m_pCurrentTween.Init();
    }

    void ShowScroll()
    {
        m_pScroll.enabled = false;
    }

    void HideScroll()
    {
        m_pScroll.enabled = true;
    }

    void TweenComplete()
    {
        m_pCurrentTween = null;
    }

    public void CloseAllScrolls()
    {
        LevelSelectScrollState pState = new LevelSelectScrollState();
        // The close call is skipped when no scroll is open, and closing does not reselect a sign.
        if (pState.AreAnyScrollsActive())
        {
            pState.CloseAllScrolls(bSignReselection: false);
        }
    }

    public void ChangeHighlightBehaviour(LevelSelectMaintainHighlightBehaviour pHighlight)
    {
        m_pHiglights = pHighlight;
        // Tween requests from the new behaviour go through ChangeTween, just like those from the
        // screens.
        m_pHiglights.ChangeTween += ChangeTween;
    }

    public void ChangeBackButtonBehaviour(BackButtonBehaviour pBackBehaviour)
    {
        m_pBackBehaviour = pBackBehaviour;
    }
}
