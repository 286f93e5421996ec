/*
 * Acts as the main menu's resting state. It re-enables scrolling, wires the Play and Settings
 * posts to switch sections, and recentres the scroll on the menu whenever either post is selected
 * by navigation. On its first update it installs the real highlight and back-button behaviours.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MainMenuMainState : MainMenuCommand
{
    private RectTransform m_pMenuContainer;
    private RectTransform m_pMenuPosition;
    private ScrollRect m_pScrollRect;

    private bool m_bFirstUpdateComplete;

    public MainMenuMainState(Transform pCanvas, bool bSelectPlay)
    {
        m_pScrollRect = pCanvas.FindChild("ScrollView").GetComponent<ScrollRect>();
        m_pScrollRect.enabled = true;
        m_pMenuPosition = pCanvas.FindChild("ScrollView/ScrollContents/MainMenuPosition") as RectTransform;
        m_pMenuContainer = m_pMenuPosition.FindChild("MainMenuContainer") as RectTransform;

        SetUpButtonCallbacks();

        if (bSelectPlay)
        {
            SelectPlayButton();
        }
    }

    void SetUpButtonCallbacks()
    {
        Button pPlayButton = m_pMenuContainer.FindChild("PlayPost").GetComponent<Button>();
        pPlayButton.onClick.AddListener(() =>
            {
                MoveToSection(MainMenuController.Section.LevelSelect);
            }
        );
        pPlayButton.GetComponent<SelectableButton>().OnSelectedViaNavigation += OnSelect;

        Button pSettingsButton = m_pMenuContainer.FindChild("SettingsPost").GetComponent<Button>();
        pSettingsButton.onClick.AddListener(() =>
            {
                MoveToSection(MainMenuController.Section.Settings);
            }
        );
        pSettingsButton.GetComponent<SelectableButton>().OnSelectedViaNavigation += OnSelect;
    }

    void SelectPlayButton()
    {
        EventSystem.current.SetSelectedGameObject(m_pMenuContainer.FindChild("PlayPost").gameObject);
    }

    void OnSelect(GameObject pSelected)
    {
        float fHalfScreenWidth = HelperFuncs.CalcHalfScreenWidth();
        // This gives the same target as the controller's MoveToPoint: the menu centre x minus half
        // the screen width, negated. A centre of 1600 with a half width of 960 moves the content
        // to -640.
        float fLeftEdge = m_pMenuPosition.anchoredPosition.x + m_pMenuContainer.sizeDelta.x / 2.0f;
        fLeftEdge -= fHalfScreenWidth;
        ChangeTween(new MainMenuMoveToPosition(m_pScrollRect.content, m_pScrollRect, -fLeftEdge));
    }

    public override void Update(float fDelta)
    {
        // This happens here rather than in the constructor because the screen subscribes to this
        // command's events only after construction; the flag limits it to one time.
        if ( !m_bFirstUpdateComplete )
        {
            ChangeHighlightBehaviour(new LevelSelectMaintainHighlight());
            m_bFirstUpdateComplete = true;
            ChangeBackButtonBehaviour(new LevelSelectBackButtonBehaviour());
        }
    }
}
