/*
 * Settings section of the main menu: a row of sign posts under SettingsPos inside a horizontal
 * scroll view. Selecting or clicking any post tweens the scroll content so that post comes into
 * view. The sound, load and resolution posts spawn their settings scrolls beside the post and give
 * focus back to it when the scroll closes. The achievements post hands off to the behaviour from
 * AchievmentPostResourceLocator, which is also told when the screen is destroyed. The back post
 * returns to the main menu section.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MainMenuSettingsScreen : MainMenuScreen
{
    /// <summary>
    /// Smallest x for the audio scroll; a sound post further left still gets its scroll placed at
    /// this x.
    /// </summary>
    public const int LEFT_MOST_SCROLL_POS = 800;
    private const int HALF_WIDTH = 1750;

    private ScrollRect m_pScrollRect;

    private RectTransform m_pPosition;

    /// <summary>
    /// Kept for the screen's lifetime so that OnDestroy can have it drop any pending sign-in
    /// handlers.
    /// </summary>
    private AchievementPostBehaviour m_pClickBehaviour;    

    public MainMenuSettingsScreen(Transform pCanvas) : base(pCanvas)
    {
        m_pScrollRect = m_pCanvas.FindChild("ScrollView").GetComponent<ScrollRect>();
        m_pPosition = m_pCanvas.FindChild("ScrollView/ScrollContents/SettingsPos") as RectTransform;

        m_pClickBehaviour = AchievmentPostResourceLocator.GetBehaviour();

        MainMenuSettingsSignPostEnabler pPostEnabler = SignPostEnablerResourceLocator.GetPostEnabler(m_pPosition);
        pPostEnabler.Enable();

        SetUpButtonCallbacks();
    }

    private void SetUpButtonCallbacks()
    {
        // Every direct child of SettingsPos must carry both SelectableButton and Button. Selection
        // and click both recentre the scroll on that child, alongside any post-specific click
        // handler added below.
        foreach (Transform pChild in m_pPosition)
        {
            // Local to each iteration, so each click lambda recentres on its own post.
            GameObject pSelectableButton = pChild.gameObject;

            pChild.GetComponent<SelectableButton>().OnSelected += ButtonSelected;
            pChild.GetComponent<Button>().onClick.AddListener(() =>
            {
                ButtonSelected(pSelectableButton);
            });
        }

        Button pSoundButton = m_pPosition.FindChild("SoundPost").GetComponent<Button>();
        pSoundButton.onClick.AddListener(() =>
        {
            AudioButtonClicked();
        });

        Button pSaveButton = m_pPosition.FindChild("LoadPost").GetComponent<Button>();
        pSaveButton.onClick.AddListener(() =>
        {
            SaveButtonClicked();
        });

        Button pResButton = m_pPosition.FindChild("ResolutionPicker").GetComponent<Button>();
        pResButton.onClick.AddListener(() =>
        {
            ResolutionButtonClicked();
        });

        Button pAchievementsButton = m_pPosition.FindChild("AchievementPost").GetComponent<Button>();
        pAchievementsButton.onClick.AddListener(() =>
        {
            AchievementButtonClicked();
        });

        Button pChangeUserButton = m_pPosition.FindChild("SwitchUserPost").GetComponent<Button>();
        pChangeUserButton.onClick.AddListener(() =>
        {
            OnChangeUserClicked();
        });

        Button pBackButton = m_pPosition.FindChild("BackButton").GetComponent<Button>();
        pBackButton.onClick.AddListener(() =>
        {
            // The back post is also a child of SettingsPos, so this click has already run
            // ButtonSelected. Waiting for the frame end puts the move to the main menu after that
            // tween.
            CoroutineRunner.Execute(MoveToMenuAfterSelectCallbacks());
        });
    }

    private IEnumerator MoveToMenuAfterSelectCallbacks()
    {
        yield return new WaitForEndOfFrame();

        MoveToSection(MainMenuController.Section.MainMenu);
    }

    public override void Activate()
    {
        SettingsInitialSelection pInitialSelection = SettingsInitialSelectionResourceLocator.GetSelection(m_pPosition);
        pInitialSelection.Execute();

        float fHalfScreenWidth = HelperFuncs.CalcHalfScreenWidth();
        // Aims the middle of SettingsPos at half the screen width. With x 3000, width 2000 and
        // half screen 960, the target is 3000 + 1000 - 960 = 3040, so the content moves to -3040.
        float fTargetPosX = m_pPosition.anchoredPosition.x + m_pPosition.sizeDelta.x / 2.0f;
        fTargetPosX -= fHalfScreenWidth;        

        ChangeTween(new MainMenuMoveToPosition(m_pScrollRect.content, m_pScrollRect, -fTargetPosX));
    }

    public override void Update(float fDelta)
    {

    }

    public override float GetPosition()
    {
        // For example, SettingsPos at x 3000 gives 4750.
        return m_pPosition.anchoredPosition.x + HALF_WIDTH;
    }

    private void ButtonSelected(GameObject pSelected)
    {
        float fHalfScreenWidth = HelperFuncs.CalcHalfScreenWidth();
        RectTransform pButtonTrans = pSelected.transform as RectTransform;

        // Works the same way for a single post: a post at x 500 under SettingsPos at 3000, with
        // half screen 960, gives 2540, so the content moves to -2540.
        float fTargetPosX = m_pPosition.anchoredPosition.x + pButtonTrans.anchoredPosition.x;
        fTargetPosX -= fHalfScreenWidth;

        ChangeTween(new MainMenuMoveToPosition(m_pScrollRect.content, m_pScrollRect, -fTargetPosX));
    }

    private void AudioButtonClicked()
    {
        GameObject pScroll = Singleton<PreloadedUIFactory>.Instance.Create(Prefabs.LevelSelectSettings, m_pPosition);

        RectTransform pScrollTrans = pScroll.transform as RectTransform;
        RectTransform pButtonTrans = m_pPosition.FindChild("SoundPost").transform as RectTransform;
        // Keeps the scroll from starting left of 800: a post at 500 gives 800, and a post at 1200
        // gives 1200.
        float fRequestedPositionX = System.Math.Max(LEFT_MOST_SCROLL_POS, pButtonTrans.anchoredPosition.x);        

        pScrollTrans.anchoredPosition = new Vector2(fRequestedPositionX, pScrollTrans.anchoredPosition.y);

        MainMenuAudioSettings pAudioSettings = pScroll.GetComponent<MainMenuAudioSettings>();
        // When the scroll closes, focus returns to the sound post so navigation resumes there.
        pAudioSettings.OnClosing += OnAudioScrollClosed;
        pAudioSettings.Open();
    }

    private void OnAudioScrollClosed()
    {
        GameObject pSoundButton = m_pPosition.FindChild("SoundPost").gameObject;
        EventSystem.current.SetSelectedGameObject(pSoundButton);
    }

    private void SaveButtonClicked()
    {
        GameObject pScroll = Singleton<PreloadedUIFactory>.Instance.Create(Prefabs.LevelSelectSave, m_pPosition);

        RectTransform pScrollTrans = pScroll.transform as RectTransform;
        RectTransform pButtonTrans = m_pPosition.FindChild("LoadPost").transform as RectTransform;
        // Placed at the load post's own x with no minimum, unlike the audio scroll.
        float fRequestedPositionX = pButtonTrans.anchoredPosition.x;

        pScrollTrans.anchoredPosition = new Vector2(fRequestedPositionX, pScrollTrans.anchoredPosition.y);

        MainMenuSaveSettings pSaveSettings = pScroll.GetComponent<MainMenuSaveSettings>();
        pSaveSettings.OnClosing += OnSaveScrollClosed;
    }

    private void OnSaveScrollClosed()
    {
        GameObject pLoadButton = m_pPosition.FindChild("LoadPost").gameObject;
        EventSystem.current.SetSelectedGameObject(pLoadButton);        
    }

    private void ResolutionButtonClicked()
    {
        GameObject pScroll = Singleton<PreloadedUIFactory>.Instance.Create(Prefabs.LevelSelectResolution, m_pPosition);

        RectTransform pScrollTrans = pScroll.transform as RectTransform;
        RectTransform pButtonTrans = m_pPosition.FindChild("ResolutionPicker").transform as RectTransform;
        float fRequestedPositionX = pButtonTrans.anchoredPosition.x;

        pScrollTrans.anchoredPosition = new Vector2(fRequestedPositionX, pScrollTrans.anchoredPosition.y);

        MainMenuResolutionSettings pSaveSettings = pScroll.GetComponent<MainMenuResolutionSettings>();
        pSaveSettings.OnClosing += OnResolutionClosed;
    }

    private void OnResolutionClosed()
    {
        GameObject pResolutionButton = m_pPosition.FindChild("ResolutionPicker").gameObject;
        EventSystem.current.SetSelectedGameObject(pResolutionButton);        
    }

    private void AchievementButtonClicked()
    {
        m_pClickBehaviour.OnClick();
    }

    private void OnChangeUserClicked()
    {
        // A new behaviour is fetched on each click; the locator returns DummyChangeUserBehaviour,
        // whose ChangeUser has an empty body.
        ChangeUserBehaviour pBehaviour = ChangeUserBehaviourResourceLocator.GetBehaviour();
        pBehaviour.ChangeUser();
    }

    public override void OnDestroy()
    {
        // Lets the achievement behaviour remove its sign-in event handlers from the shared social
        // component.
        m_pClickBehaviour.OnDestroy();
    }
}
