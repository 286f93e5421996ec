/*
 * Drives the win screen. ShowWinScreen runs once: it plays the win sound, hides the in-game UI,
 * fills in stars and time-trial text, reports a time-trial score, plays the intro animation and
 * sends GameOver to every active object. It then chooses what ContinueClicked will do: the unlock
 * scene for a level with an unfinished unlock sequence, the credits for level ID 49, and level
 * select otherwise. A navigation object is updated every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;

public class WinScreenController : MonoBehaviour
{
    [SerializeField]
    private Animator m_pAnimator;
    private UIAnimationController m_pUIAnimation;
    private bool m_bShowing;

    /// <summary>
    /// Empty until ShowWinScreen picks an action, so ContinueClicked does nothing before then.
    /// </summary>
    private Action OnWinAction = delegate { };
    private WinScreenNavigation m_pNavigation;

    private void Awake()
    {
        // Overwrites the serialized reference with the Animator on this object.
        m_pAnimator = GetComponent<Animator>();
        GameObject UI = GameObject.Find("UI");
        m_pUIAnimation = UI.GetComponent<UIAnimationController>();
        m_pNavigation = WinScreenNavigationResourceLocator.GetNavigation(this, transform);
    }

    private void Update()
    {
        m_pNavigation.Update(Time.deltaTime);
    }

    public void ShowWinScreen()
    {
        // Guards against repeat calls replaying the sound, re-reporting the score and re-sending
        // GameOver.
        if (m_bShowing)
            return;

        SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.LEVEL_WIN);
        m_pUIAnimation.HideUIAnim();
        SetUpScrollStars();
        SetUpTimeRemainingText();
        ReportToLeaderboardsIfNeeded();
        m_pAnimator.Play("CastleInvadedAnimIn");
        m_bShowing = true;

        SendGameOverMessage();
        int iLevelToLoadID = Singleton<LevelData>.Instance.GetLevelToLoadID();
        UnlockSequenceData.UnlockSequence pSequence = Singleton<UnlockSequenceData>.Instance.GetSequenceForLevel(iLevelToLoadID);
        SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
        if (pSequence != null && !pSave.IsUnlockComplete(pSequence.iID))   // only unlocks once - thereafter will skip straight to main menu
        {
            OnWinAction = ContinueToUnlockScreen;
            HideRestartButton();
        } else if (iLevelToLoadID == 49)
        {
            OnWinAction = ContinueToCredits;
            HideRestartButton();
        } else
        {
            OnWinAction = ContinueToMainMenu;
        }
    }

    private void HideRestartButton()
    {
        transform.FindChild("Buttons/Restart").gameObject.SetActive(false);
    }

    private void ReportToLeaderboardsIfNeeded()
    {
        if (IsTimeTrialLevel())
        {
            int iLevelID = Singleton<LevelData>.Instance.GetLevelToLoadID();
            float fTimeRemaining = GetTimeRemaining();
            // The score is whole milliseconds, truncated: 12.3456 seconds left gives 12345.
            int iScoreFormatted = (int)(fTimeRemaining * 1000);
            Singleton<LeaderboardManager>.Instance.SetScore(iScoreFormatted, iLevelID);
        }
    }

    private void SetUpTimeRemainingText()
    {
        if (IsTimeTrialLevel())
        {
            TimeSpan ts = TimeSpan.FromSeconds(GetTimeRemaining());
            Transform pTimeTrial = transform.FindChild("TimeTrial");
            pTimeTrial.gameObject.SetActive(true);
            Text pText = pTimeTrial.FindChild("TimeTrialText").GetComponent<Text>();

            // For 75.4 seconds this shows Minutes 1, Seconds 15 and 400 / 100 = 4, giving
            // "01:15.4"; whole hours are dropped.
            pText.text = string.Format("{0:D2}:{1:D2}.{2:D1}", ts.Minutes, ts.Seconds, ts.Milliseconds / 100);
        }
    }

    private bool IsTimeTrialLevel()
    {
        int iLevelID = Singleton<LevelData>.Instance.GetLevelToLoadID();
        // The level data list is indexed directly by level ID.
        string strType = AllLevelData.GetInstance().GetData()[iLevelID].strLevelType;
        return strType == "TimeTrial";
    }

    private float GetTimeRemaining()
    {
        // Both time-trial helpers read the TimeTrialScoreManager on the main camera.
        TimeTrialScoreManager pScore = Camera.main.GetComponent<TimeTrialScoreManager>();
        return pScore.GetTime();
    }

    private void SetUpScrollStars()
    {
        Transform pStarsHolder = transform.FindChild("Stars");
        Image[] pStarImages = new Image[3];
        pStarImages[0] = pStarsHolder.FindChild("Star1").GetComponent<Image>();
        pStarImages[1] = pStarsHolder.FindChild("Star2").GetComponent<Image>();
        pStarImages[2] = pStarsHolder.FindChild("Star3").GetComponent<Image>();

        int iStarCount = Camera.main.GetComponent<StarSystemController>().GetCurrentStarCount();
        Color bClear = new Color(0, 0, 0, 0);
        // Stars are hidden by clearing their colour. One star leaves only the middle one, two hide
        // only the middle one, and three or any other count keep all three.
        switch (iStarCount)
        {
            case 0:
                pStarImages[0].color = pStarImages[1].color = pStarImages[2].color = bClear;
                break;
            case 1:
                pStarImages[0].color = pStarImages[2].color = bClear;
                break;
            case 2:
                pStarImages[1].color = bClear;
                break;
            case 3:
            default:
                break;
        }
    }

    private void SendGameOverMessage()
    {
        GameObject[] pGameObjects = FindObjectsOfType<GameObject>();
        foreach (GameObject pGameObject in pGameObjects)
        {
            // DontRequireReceiver keeps objects without a GameOver method from logging an error.
            pGameObject.SendMessage("GameOver", SendMessageOptions.DontRequireReceiver);
        }
    }

    public void RestartGame()
    {
        Singleton<GameTracker>.Instance.SendEvent("LevelRestart", null);
        HelperFuncs.ReloadLevel();
    }

    public void ContinueClicked()
    {
        OnWinAction();
    }

    private void ContinueToUnlockScreen()
    {
        int iLevelToLoadID = Singleton<LevelData>.Instance.GetLevelToLoadID();
        UnlockSequenceData.UnlockSequence pSequence = Singleton<UnlockSequenceData>.Instance.GetSequenceForLevel(iLevelToLoadID);
        SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
        // Marked complete before loading, so later wins on this level skip the unlock. The static
        // field passes the sequence ID to the unlock scene.
        pSave.CompleteUnlock(pSequence.iID);
        UnlockScreenController.iSequenceToLoadID = pSequence.iID;
        LoadingScreen.StaticSceneLoad("UnlockScene", LoadingOperations.Unlock);
    }

    private void ContinueToCredits()
    {
        LoadingScreen.StaticSceneLoad("CreditsScreen");
    }

    private void ContinueToMainMenu()
    {
        LoadingScreen.StaticSceneLoad("LevelSelect");
    }
}
