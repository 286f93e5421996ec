using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The screens over a level (pause menu, win screen), the level editor's save and the debug buttons.
/// Prefabs are built under an inactive holder that outlives scene loads, as assets are not in the scene.
/// </summary>
public class PlayScreenTests : GameTest
{
    /// <summary>
    /// Parent of every object made by Prefab; because it is inactive, the originals stay inactive
    /// and only the copies the game makes run.
    /// </summary>
    private readonly GameObject m_pAssets;

    public PlayScreenTests()
    {
        m_pAssets = new GameObject("Assets");
        // Deactivated before anything is parented to it, so no prefab is ever active in place.
        m_pAssets.SetActive(false);
        UnityEngine.Object.DontDestroyOnLoad(m_pAssets);
        // Made before LoadSaves, so LoadSaves finds this runner and creates no second one; unlike
        // that one, this runner also survives the scene loads the tests trigger.
        UnityEngine.Object.DontDestroyOnLoad(new GameObject("Persist", typeof(CoroutineRunner)));
        Singleton<GameTracker>.RecreateInstance();
        Singleton<LevelData>.RecreateInstance();
        Singleton<PrefabPreloader>.RecreateInstance();
        // Save slots are loaded here, so every test starts with a current save.
        LoadSaves();

        AddLoadingScreenPrefab();
    }

    /// <summary>
    /// Unlike GameTest.AddChild, no existing child is looked up, so two calls with the same name
    /// give two siblings; components are added in the order given.
    /// </summary>
    private static GameObject Child(Transform pParent, string strName, params Type[] pComponents)
    {
        GameObject pChild = new GameObject(strName);
        pChild.transform.SetParent(pParent);
        foreach (Type pType in pComponents) pChild.AddComponent(pType);
        return pChild;
    }

    /// <summary>
    /// strPath is both the object's name and its Resources key, so the game's copy is found under
    /// the same path.
    /// </summary>
    private GameObject Prefab(string strPath, params Type[] pComponents)
    {
        GameObject pPrefab = Child(m_pAssets.transform, strPath, pComponents);
        Resources.Prefabs[strPath] = pPrefab;
        return pPrefab;
    }

    /// <summary>
    /// Tagged MainCamera so the game's lookups of the main camera find it; the extra components are
    /// added after the Camera.
    /// </summary>
    private static GameObject MainCamera(params Type[] pComponents)
    {
        GameObject pCamera = new GameObject("Camera", typeof(Camera));
        pCamera.tag = "MainCamera";
        foreach (Type pType in pComponents) pCamera.AddComponent(pType);
        return pCamera;
    }

    /// <summary>
    /// The level's UI with its pause button, as UIComponentPauseAndroid wires it.
    /// </summary>
    private static Button PauseButton()
    {
        new GameObject("EventSystem", typeof(EventSystem));
        GameObject pHealth = Child(Child(new GameObject("UI", typeof(Animator), typeof(UIAnimationController)).transform, "UIContainer").transform, "CastleHealth");
        Child(pHealth.transform, "HealthIcon");
        Button pButton = Child(pHealth.transform, "PauseIcon", typeof(Button)).GetComponent<Button>();
        // Called only once PauseIcon exists under UI/UIContainer/CastleHealth; the component it
        // returns is not kept, as the test reaches it only through the button's onClick.
        UIComponentPauseResourceLocator.GetComponent();
        return pButton;
    }

    [Fact]
    public void PauseMenuPausesUntilResumedAndRestartsOrExitsTheLevel()
    {
        // The pause menu prefab is PauseMenu/PauseMenuContainer/PauseMenu, with the controller
        // added last, once its Mask and SettingsMask children exist.
        GameObject pMenu = Child(Prefab("PauseMenu").transform, "PauseMenuContainer");
        pMenu = Child(pMenu.transform, "PauseMenu", typeof(Animator));
        Child(pMenu.transform, "Mask", typeof(CanvasGroup));
        Child(pMenu.transform, "SettingsMask", typeof(CanvasGroup));
        pMenu.AddComponent<PauseMenuController>();
        // This level ID is what makes the restart below land in NightGameScene.
        Singleton<LevelData>.Instance.SetLevelToLoadID(10); // a night level
        TimeTrialScoreManager pTimer = MainCamera(typeof(TimeTrialScoreManager)).GetComponent<TimeTrialScoreManager>();
        Button pPause = PauseButton();
        UIAnimationController pUI = GameObject.Find("UI").GetComponent<UIAnimationController>();

        pPause.onClick.Invoke();
        pPause.onClick.Invoke(); // ignored while the menu is open
        // After the frames, a single controller, the UI hidden and a timer still at zero show that
        // the game is paused and that the second click made no second menu.
        Engine.Run(10);
        PauseMenuController pController = UnityEngine.Object.FindObjectOfType<PauseMenuController>();
        Assert.Single(UnityEngine.Object.FindObjectsOfType<PauseMenuController>());
        Assert.True(pController.IsVisisble());
        Assert.False(pUI.IsUIOut());
        Assert.Equal(0f, pTimer.GetTime());

        // Resuming brings the UI back at once, but the menu object goes only after the hide
        // animation's event, and only then does the timer advance.
        pController.ResumeGame();
        Assert.False(pController.IsVisisble());
        Assert.True(pUI.IsUIOut());
        pController.AnimOutComplete(); // the hide animation's event
        Engine.Run(10);
        Assert.True(pTimer.GetTime() > 0f);
        Assert.Null(UnityEngine.Object.FindObjectOfType<PauseMenuController>());

        pPause.onClick.Invoke();
        UnityEngine.Object.FindObjectOfType<PauseMenuController>().RestartGame();
        Assert.Equal("NightGameScene", LoadedScene());

        // The level UI made earlier belonged to the scene the restart replaced, so the pause
        // button is built again before exiting.
        bool bQuit = false;
        Singleton<GameTracker>.Instance.AddListener("LevelQuit", (e, p) => bQuit = true);
        PauseButton().onClick.Invoke();
        UnityEngine.Object.FindObjectOfType<PauseMenuController>().ExitGame();
        Assert.True(bQuit);
        Assert.Equal("LevelSelect", LoadedScene());
    }

    /// <summary>
    /// The win screen of a level as UIController shows it, after the given time and statistics.
    /// </summary>
    private WinScreenController ShowWinScreen(int iLevelID, int iFrames, params StatisticsDataTypes.StatisticData[] pStatistics)
    {
        // The win screen's level, time and statistics all come from the main camera's components
        // set up here.
        AddAudioPrefab();
        Singleton<LevelData>.Instance.SetLevelToLoadID(iLevelID);
        GameObject pCamera = MainCamera(typeof(StatisticsController), typeof(StarSystemController), typeof(TimeTrialScoreManager));
        new GameObject("UI", typeof(Animator), typeof(UIAnimationController));
        GameObject pWin = new GameObject("WinScreen", typeof(Animator));
        GameObject pStars = Child(pWin.transform, "Stars");
        for (int i = 1; i <= 3; i++) Child(pStars.transform, "Star" + i, typeof(Image));
        // TimeTrial starts inactive, so finding it shown proves the win screen turned it on.
        Child(Child(pWin.transform, "TimeTrial").transform, "TimeTrialText", typeof(Text)).transform.parent.gameObject.SetActive(false);
        Child(Child(pWin.transform, "Buttons").transform, "Restart");
        WinScreenController pController = pWin.AddComponent<WinScreenController>();

        // The time shown and sent comes from these frames, not from TimePassed: after 100 frames
        // the test expects "00:01.6" on screen and a score of 1666.
        Engine.Run(iFrames);
        foreach (StatisticsDataTypes.StatisticData pStatistic in pStatistics) pCamera.GetComponent<StatisticsController>().UpdateData(pStatistic);
        pController.ShowWinScreen();
        // One frame lets the shown screen update before the caller reads it.
        Engine.Step();
        return pController;
    }

    /// <summary>
    /// Reads activeSelf, the object's own flag, so the result does not depend on whether its
    /// parents are active.
    /// </summary>
    private static bool IsShown(WinScreenController pWin, string strPath)
    {
        return pWin.transform.FindChild(strPath).gameObject.activeSelf;
    }

    [Fact]
    public void WinScreenShowsStarsAndTimeSendsATimeTrialScoreAndContinuesToTheLevelSelect()
    {
        // The active social platform is swapped for Play Games here and put back in the finally
        // block, so later tests do not report to it.
        ISocialPlatform pSocial = Social.Active;
        try
        {
            PlayGamesPlatform.InitializeInstance(new GooglePlayGames.BasicApi.PlayGamesClientConfiguration());
            // The user is authenticated first so the win screen can report the time trial score;
            // the callback's result is ignored.
            PlayGamesPlatform.Activate().localUser.Authenticate(b => { });
            StatisticsDataTypes.LevelComplete pComplete = new StatisticsDataTypes.LevelComplete();
            pComplete.bComplete = true;

            // Level 4 is a time trial: complete, within 60 s but over 40 s gives the first two stars.
            WinScreenController pWin = ShowWinScreen(4, 100, new StatisticsDataTypes.TimePassed(41f), pComplete);

            Color pClear = new Color(0, 0, 0, 0);
            Assert.Equal(new[] { Color.white, pClear, Color.white }, new[] { "Star1", "Star2", "Star3" }.Select(s => pWin.transform.FindChild("Stars/" + s).GetComponent<Image>().color));
            Assert.True(IsShown(pWin, "TimeTrial"));
            Assert.Equal("00:01.6", pWin.transform.FindChild("TimeTrial/TimeTrialText").GetComponent<Text>().text);
            long iScore = 0;
            // Reads back the score for level 4's leaderboard; the callback must run before
            // Assert.Equal, which the test relies on.
            Social.LoadScores(LeaderboardIDs.GetLeaderboardIDFromLevel(LeaderboardIDs.GetIDs(), 4), pScores => iScore = pScores.Single().value);
            Assert.Equal(1666, iScore);

            Assert.True(IsShown(pWin, "Buttons/Restart"));
            pWin.ContinueClicked();
            Assert.Equal("LevelSelect", LoadedScene());
        }
        finally
        {
            Social.Active = pSocial;
        }
    }

    [Fact]
    public void WinScreenContinuesToAnUnlockOnceAndToTheCreditsAfterTheLastLevel()
    {
        UnlockSequenceData.UnlockSequence pSequence = Singleton<UnlockSequenceData>.Instance.GetSequenceForLevel(2);
        // Reset to -1 first, so the later equality shows the win screen set it.
        UnlockScreenController.iSequenceToLoadID = -1;

        // One frame and no statistics: level 2 is not a time trial, so TimeTrial stays hidden.
        WinScreenController pWin = ShowWinScreen(2, 1);
        Assert.False(IsShown(pWin, "TimeTrial"));
        Assert.False(IsShown(pWin, "Buttons/Restart"));
        pWin.ContinueClicked();
        Assert.Equal("UnlockScene", LoadedScene());
        Assert.Equal(pSequence.iID, UnlockScreenController.iSequenceToLoadID);
        // Loading the saves again reads the unlock back from the stored data rather than from the
        // live save.
        Assert.True(LoadSaves().GetCurrentSave().IsUnlockComplete(pSequence.iID));

        // The same level a second time: its unlock is already done, so Restart shows and Continue
        // goes straight to the level select.
        pWin = ShowWinScreen(2, 1);
        Assert.True(IsShown(pWin, "Buttons/Restart"));
        pWin.ContinueClicked();
        Assert.Equal("LevelSelect", LoadedScene());

        // Level 49 is the last one here, so Continue goes to the credits and Restart stays hidden.
        pWin = ShowWinScreen(49, 1);
        Assert.False(IsShown(pWin, "Buttons/Restart"));
        pWin.ContinueClicked();
        Assert.Equal("CreditsScreen", LoadedScene());
    }

    [Fact]
    public void EditedLevelSavedOutLoadsBackTheSame()
    {
        LevelData pLevelData = Singleton<LevelData>.Instance;
        // Level 0 is loaded first because the saved weapons are merged into its set, as the last
        // assertion checks.
        pLevelData.LoadLevel(0, AllLevelData.GetInstance().GetFileNameForID(0));
        // The "(Clone)" suffix is kept in the name, and the test expects it still read as a Dwarf;
        // the null entry in the list below yields no enemy.
        GameObject pDwarf = new GameObject("Dwarf(Clone)");
        pDwarf.transform.position = new Vector3(30.25f, -1.5f, 0f);
        GameObject pKnight = new GameObject("Knight");
        pKnight.transform.position = new Vector3(52.1f, 2.3f, 0f);
        pLevelData.UpdateData(7, "Edited", new List<GameObject> { pDwarf, null, pKnight }, new Dictionary<string, bool> { { "Arrow", false }, { "Spear", true } });

        // SaveOutCurrentLevel writes under Assets/Resources/LevelData relative to the current
        // directory, so that directory is switched to the test's data folder and restored in
        // finally, since the current directory belongs to the whole process.
        string strDirectory = Directory.GetCurrentDirectory();
        Directory.CreateDirectory(Path.Combine(m_strDataPath, "Assets", "Resources", "LevelData"));
        Directory.SetCurrentDirectory(m_strDataPath);
        try
        {
            pLevelData.SaveOutCurrentLevel("Edited");
        }
        finally
        {
            Directory.SetCurrentDirectory(strDirectory);
        }

        // In the editor Assets/Resources is where Resources.Load reads.
        Resources.Prefabs["LevelData/Edited"] = new TextAsset(File.ReadAllText(Path.Combine(m_strDataPath, "Assets", "Resources", "LevelData", "Edited.xml")));
        // A fresh LevelData, so the loaded level cannot come from the instance that saved it.
        Singleton<LevelData>.RecreateInstance();
        Singleton<LevelData>.Instance.LoadLevel(7, "Edited");

        LevelData.Level pLoaded = Singleton<LevelData>.Instance.GetCurrentLevel();
        Assert.Equivalent(pLevelData.GetCurrentLevel(), pLoaded, true);
        Assert.Equal("Edited", pLoaded.strLevelName);
        Assert.Equal(new[] { EnemyTypes.Dwarf, EnemyTypes.Knight }, pLoaded.pEnemies.Select(e => e.eCharacterType));
        // An enemy's x position is saved as fCreateTime and its y as fYPosition.
        Assert.Equal(new[] { 30.25f, -1.5f }, new[] { pLoaded.pEnemies[0].fCreateTime, pLoaded.pEnemies[0].fYPosition });
        // The weapons given are merged into the ones of the level loaded before (level 0).
        Assert.Equal(new[] { false, false, true }, new[] { "Arrow", "ArrowAltFire", "Spear" }.Select(id => pLoaded.pEnabledWeapons[id]));
    }

    [Fact]
    public void DebugButtonsAddCoinsUnlockEveryLevelAndUpgradeEverything()
    {
        DebugButtons pDebug = new GameObject("DebugButtons", typeof(Animator), typeof(DebugButtons)).GetComponent<DebugButtons>();
        // The input field's "10" is the level up to which upgrades are unlocked.
        Child(Child(pDebug.transform, "UnlockAllUpgrades").transform, "InputField", typeof(InputField)).GetComponent<InputField>().text = "10";

        pDebug.DebugAddMoney();
        pDebug.UnlockAllLevels();
        pDebug.UnlockAllUpgrades();
        // One frame lets the scene change asked for by the buttons take place.
        Engine.Step();
        Assert.Equal("LevelSelect", SceneManager.GetActiveScene().name);

        // Reloading the saves shows the debug changes were stored, not just kept in memory.
        SaveData pSave = LoadSaves().GetCurrentSave();
        Assert.Equal(9999, pSave.GetCoinAmount());
        Assert.Equal(50, pSave.GetHighestLevelReached());
        // 150 is three stars for each of the 50 levels reached.
        Assert.Equal(150, pSave.GetStarsAchieved());
        // Up to level 10: the second bow range (after the first) and the crossbow reload, not the level-15 slingshot range.
        Assert.Equal(2, pSave.GetUpgradeLevelForType("Arrow", WeaponStats.Range));
        Assert.Equal(1, pSave.GetUpgradeLevelForType("CrossBow", WeaponStats.ReloadSpeed));
        Assert.Equal(0, pSave.GetUpgradeLevelForType("SlingShot", WeaponStats.Range));
    }
}
