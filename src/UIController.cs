/*
 * Creates the in-game UI canvas on Awake, then each frame advances the current UI layout by the
 * frame delta times the speed controller's multiplier, stopping while paused or after the game
 * ends. Winning or losing marks the game over, blocks input to the in-game UI, builds the matching
 * end screen and pauses enemies after a delay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UIController : PausableObject
{
    private const float LEVEL_END_ENEMY_PAUSE_DELAY = 10;   // this gives the player enough time to enjoy the win/lose animation before the enemy stops it

    private Transform m_pUICanvas;
    private UIGameType m_pLevelUI;
    private UIAnimationController m_pUIAnimations;

    private SpeedController m_pUpdateSpeed;
    private bool m_bGameOver;

    private void Awake()
    {
        m_pUICanvas = Singleton<PreloadedUIFactory>.Instance.Create(Prefabs.InGameUI, null).transform;
        // Other classes find the canvas with GameObject.Find("UI"), so this name must stay.
        m_pUICanvas.name = "UI";

        m_pUIAnimations = m_pUICanvas.GetComponent<UIAnimationController>();

        m_pUpdateSpeed = new SpeedController(null);
    }

    public void ChangeLevelUI(UIGameType pNewGameType)
    {
        // Must be called before the first Update, which uses the layout without a null check.
        m_pLevelUI = pNewGameType;
        m_pUIAnimations.OnHide += m_pLevelUI.OnHideUI;
    }

    private void Update()
    {
        CheckToggleUIButton();
        if(m_bIsPaused || m_bGameOver)
        {
            return;
        }
        m_pLevelUI.Update(m_pUpdateSpeed.GetUpdateSpeed() * Time.deltaTime);    // intentionally don't use CanPause here - the player should be able to pause regardless of the game state
    }

    private void BlockUIInput()
    {
        CanvasGroup pCanvasGroup = m_pUICanvas.FindChild("UIContainer").GetComponent<CanvasGroup>();
        // Stops clicks reaching UIContainer. End screens are parented to the canvas itself,
        // outside that group, so their buttons still work.
        pCanvasGroup.blocksRaycasts = false;
    }

    public void ShowLevelCompleteScreen()
    {
        GameObject pWinScreen = SetGameOverAndCreateEndingScreen(Prefabs.WinScreen);
        WinScreenController pWinScreenController = pWinScreen.transform.FindChild("WinScreen").GetComponent<WinScreenController>();
        pWinScreenController.ShowWinScreen();
        StartCoroutine(PauseEnemiesAfterDelay());
    }

    public void ShowLevelFailScreen()
    {
        GameObject pLoseScreen = SetGameOverAndCreateEndingScreen(Prefabs.LoseScreen);
        LoseScreenController pLoseScreenController = pLoseScreen.transform.FindChild("LoseScreen").GetComponent<LoseScreenController>();
        pLoseScreenController.ShowLoseScreen();
        StartCoroutine(PauseEnemiesAfterDelay());
    }

    private GameObject SetGameOverAndCreateEndingScreen(Prefabs eScreenType)
    {
        // Setting this stops Update from advancing the layout.
        m_bGameOver = true;
        BlockUIInput();
        GameObject pEndScreen = Singleton<PreloadedUIFactory>.Instance.Create(eScreenType, m_pUICanvas);
        return pEndScreen;
    }

    private IEnumerator PauseEnemiesAfterDelay()
    {
        // WaitForSeconds counts scaled time, so a changed timeScale changes this 10-second wait.
        yield return new WaitForSeconds(LEVEL_END_ENEMY_PAUSE_DELAY);
        PauseComponent pPause = new PauseComponent();
        pPause.Pause();
    }

    public void AddSpeedModifier(string strModifierID, float fUpdateSpeed)
    {
        // Modifiers are keyed by ID, so RemoveSpeedModifier must use the same string.
        m_pUpdateSpeed.AddModifier(strModifierID, fUpdateSpeed, transform, true);
    }

    public void RemoveSpeedModifier(string strModifierID)
    {
        m_pUpdateSpeed.RemoveModifier(strModifierID, transform);
    }

    public void CheckToggleUIButton()
    {
    }
}
