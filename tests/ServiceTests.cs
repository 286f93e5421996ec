/*
 * Drives the services around play through the entry points the game uses and checks what reached
 * the outside. GameTracker events and save calls feed achievement percentages and leaderboard
 * scores into PlayGamesPlatform, analytics lines into Console output, and scene loads into the
 * SceneAudio sources and the menu's StandaloneInputModule. Each test recreates the singletons it
 * relies on, in order: the platform is activated, signed in or not, before the manager that
 * reports to it is recreated. LoadScene advances one engine step after each load so scene-load
 * handlers have run before anything is asserted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The services around play: achievements, leaderboards, analytics, sign-in, audio and menu input.
/// </summary>
public class ServiceTests : GameTest
{
    /// <summary>
    /// Every test starts with a new GameTracker, so no tracker state carries over from one test to
    /// the next.
    /// </summary>
    public ServiceTests()
    {
        Singleton<GameTracker>.RecreateInstance();
    }

    [Fact]
    public void GameEventsReportAchievementProgressToPlayGames()
    {
        SaveData pSave = LoadSaves().GetCurrentSave();
        UsePlayGames(true);
        // Recreated only after the platform is active and signed in; IsLoaded is asserted first so
        // a failed start-up shows up here rather than as wrong percentages.
        Singleton<AchievementsAndPresenceManager>.RecreateInstance();
        Assert.True(Singleton<AchievementsAndPresenceManager>.Instance.IsLoaded());
        GameTracker pTracker = Singleton<GameTracker>.Instance;

        pTracker.SendEvent("EnemyDead", EnemyTypes.Dwarf);
        pTracker.SendEvent("LevelComplete", 9);
        Singleton<LevelData>.Instance.SetLevelToLoadID(4);
        // Three stars out of the 50 the achievement counts give the 6 percent expected below: 3 /
        // 50 * 100 = 6.
        pSave.UpdateStarsForLevel(4, true, true, true);
        pSave.IncrementCoinAndSave(100);
        AllUpgradeInfo.Upgrade pBowRange = Singleton<AllUpgradeInfo>.Instance.GetData().First(u => u.strName == "Bow Range");
        pSave.PurchaseUpgrade(pBowRange.strName, pBowRange.strWeapon, pBowRange.pUpgradeEffect, pBowRange.iCost);
        pTracker.SendEvent("WeaponUnlocked", WeaponTypes.Spear);

        // Percent per achievement: 1 of 50 dwarves, levels 1 and 10 but not 20, 3 of 50 stars,
        // all stars on a time trial, 1 of the bow's 2 upgrades, the spear.
        Dictionary<Achievement, double> pExpected = new Dictionary<Achievement, double>
        {
            { Achievement.Defeat50Dwarves, 2 }, { Achievement.CompleteLevel1, 100 }, { Achievement.CompleteLevel10, 100 },
            { Achievement.Collect50Stars, 6 }, { Achievement.Collect3StarsTimeLevel, 100 },
            { Achievement.FullyUpgradeBow, 50 }, { Achievement.UnlockTheSpear, 100 },
        };
        Dictionary<Achievement, string> pIDs = Singleton<AchievementIDs>.Instance.GetAchievementIDs();
        Dictionary<string, double> pReported = PlayGamesPlatform.Instance.Achievements;
        // Each expected achievement is mapped to its Play Games ID and then to the reported
        // percent; Equal with precision 3 compares after rounding to three decimals, and an
        // achievement never reported fails on the missing key.
        Assert.All(pExpected, kvp => Assert.Equal(kvp.Value, pReported[pIDs[kvp.Key]], 3));
        // Level 20 was never completed, so its achievement must be absent, not reported at zero.
        Assert.False(pReported.ContainsKey(pIDs[Achievement.CompleteLevel20]));
    }

    [Fact]
    public void FailedAchievementReportIsCachedAndSentAtNextStart()
    {
        LoadSaves();
        // The platform is active but nobody is signed in, so the report below cannot reach it.
        UsePlayGames(false);
        string strID = Singleton<AchievementIDs>.Instance.GetAchievementIDs()[Achievement.CompleteLevel1];
        Singleton<AchievementsAndPresenceManager>.RecreateInstance();
        Assert.NotNull(Singleton<AchievementsAndPresenceManager>.Instance);

        // The level argument counts from zero, so completing 0 earns CompleteLevel1; with no
        // signed-in user nothing is reported and the ID goes into AchievementCache.xml under the
        // data path.
        Singleton<GameTracker>.Instance.SendEvent("LevelComplete", 0);
        Assert.Empty(PlayGamesPlatform.Instance.Achievements);
        Assert.Contains(strID, File.ReadAllText(Path.Combine(m_strDataPath, "AchievementCache.xml")));

        // Signing in and then recreating both singletons acts as the next start of the game; the
        // new manager sends the cached 100 percent.
        Social.localUser.Authenticate(bSuccess => { });
        Singleton<GameTracker>.RecreateInstance();
        Singleton<AchievementsAndPresenceManager>.RecreateInstance();
        Assert.NotNull(Singleton<AchievementsAndPresenceManager>.Instance);
        Assert.Equal(100.0, PlayGamesPlatform.Instance.Achievements[strID]);
    }

    [Fact]
    public void TimeTrialScoresReachTheirLeaderboards()
    {
        // The CoroutineRunner on a Persist object exists before the manager is recreated, and one
        // Engine.Step after the SetScore calls advances a frame before the scores are read back.
        new GameObject("Persist").AddComponent<CoroutineRunner>();
        UsePlayGames(true);
        Singleton<LeaderboardManager>.RecreateInstance();

        // SetScore takes the score and then the level: each level's leaderboard, found through
        // LeaderboardIDs, must hold only its own score, 1234 for level 4 and 567 for level 14.
        Singleton<LeaderboardManager>.Instance.SetScore(1234, 4);
        Singleton<LeaderboardManager>.Instance.SetScore(567, 14);
        Engine.Step();

        Assert.Equal(new long[] { 1234 }, ScoresOfLevel(4));
        Assert.Equal(new long[] { 567 }, ScoresOfLevel(14));
    }

    [Fact]
    public void LevelAndPurchaseEventsReachAnalytics()
    {
        SaveData pSave = LoadSaves().GetCurrentSave();
        // These 150 coins and level 3 reappear in the expected analytics lines below, including
        // those for events sent with a null argument.
        pSave.IncrementCoinAndSave(150);
        Singleton<LevelData>.Instance.SetLevelToLoadID(3);
        GameObject pCamera = new GameObject("Camera", typeof(Camera), typeof(StatisticsController), typeof(StarSystemController));
        pCamera.GetComponent<StatisticsController>().UpdateData(new StatisticsDataTypes.ScoreAchieved(600));
        // The engine runs the [RuntimeInitializeOnLoadMethod] methods at start-up.
        typeof(AnalyticsManager).GetMethods(BindingFlags.Static | BindingFlags.NonPublic)
            .Single(m => m.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute))).Invoke(null, null);

        // Console output is redirected only while the events are sent; the finally block restores
        // the original writer even if a call throws.
        TextWriter pConsole = Console.Out;
        StringWriter pOutput = new StringWriter();
        Console.SetOut(pOutput);
        try
        {
            GameTracker pTracker = Singleton<GameTracker>.Instance;
            pTracker.SendEvent("LevelStarted", null);
            pTracker.SendEvent("LevelComplete", 3);
            pTracker.SendEvent("LevelFail", 3);
            pTracker.SendEvent("LevelQuit", null);
            pTracker.SendEvent("LevelRestart", null);
            AllUpgradeInfo.Upgrade pBoots = Singleton<AllUpgradeInfo>.Instance.GetData().First(u => u.strName == "Boots");
            pSave.PurchaseUpgrade(pBoots.strName, pBoots.strWeapon, pBoots.pUpgradeEffect, pBoots.iCost);
        }
        finally
        {
            Console.SetOut(pConsole);
        }

        // Only lines beginning with "Analytics " are compared, in order, so other console output
        // cannot affect the result.
        Assert.Equal(new[]
        {
            "Analytics LevelStart levelID=3",
            "Analytics LevelComplete levelID=3, coins=150, star1=False, star2=True, star3=True",
            "Analytics LevelFail levelID=3",
            "Analytics LevelQuit levelID=3",
            "Analytics LevelRestart levelID=3",
            "Analytics ItemPurchased upgrade=Boots",
        }, pOutput.ToString().Split(Environment.NewLine).Where(s => s.StartsWith("Analytics ")));
    }

    [Fact]
    public void MainMenuSetupSignsInThroughPlayGames()
    {
        LoadSaves();
        AddAudioPrefab();
        SocialResourceLocator.CreateSocialFeatures(GameObject.Find("Persist"));
        bool bSignedIn = false;
        // OnSignIn is subscribed before MainMenuSetup is constructed, so a sign-in made during
        // construction is seen.
        GameObject.Find("Persist").GetComponent<SocialFeatures>().OnSignIn += () => bSignedIn = true;

        new MainMenuSetup();

        Assert.True(bSignedIn);
        Assert.Same(PlayGamesPlatform.Instance, Social.Active);
        Assert.True(Social.localUser.authenticated);
    }

    [Fact]
    public void SceneAudioPlaysTheSceneAndLevelMusicAndFollowsTheSettings()
    {
        SaveData pSave = LoadSaves().GetCurrentSave();
        AddAudioPrefab();
        Singleton<LevelData>.Instance.SetLevelToLoadID(9);
        SceneAudio pAudio = SceneAudio.GetInstance();
        // The first AudioSource on SceneAudio carries the music and the second the sound effects;
        // the asserts below rely on that order.
        AudioSource pMusic = pAudio.GetComponents<AudioSource>()[0];
        AudioSource pSound = pAudio.GetComponents<AudioSource>()[1];

        // With level 9 set to load, LevelSelect plays MartyGotsAPlan and GameScene switches to the
        // Boss clip.
        LoadScene("LevelSelect");
        Assert.Equal("MartyGotsAPlan", pMusic.clip.name);
        Assert.True(pMusic.isPlaying);
        LoadScene("GameScene");
        Assert.Equal("Boss", pMusic.clip.name);
        Assert.True(pMusic.isPlaying);

        // Music is checked on scene load: after disabling it, the next LevelSelect load leaves the
        // music stopped.
        pSave.SetMusicEnable(false);
        LoadScene("LevelSelect");
        Assert.False(pMusic.isPlaying);

        // Sound is checked at each PlayAudio call, so turning it back on lets the next click play.
        pSave.SetSoundEnable(false);
        pAudio.PlayAudio(SoundEffectPaths.CLICK);
        Assert.False(pSound.isPlaying);
        pSave.SetSoundEnable(true);
        pAudio.PlayAudio(SoundEffectPaths.CLICK);
        Assert.True(pSound.isPlaying);
    }

    [Fact]
    public void InputSwitcherSetsTheMenuModuleFromTheMappingAtStartAndEachLoad()
    {
        // The EventSystem and its module exist before the switcher is created, because the first
        // assertion expects the module already set from the mapping.
        GameObject pEventSystem = new GameObject("EventSystem", typeof(EventSystem), typeof(StandaloneInputModule));
        StandaloneInputModule pModule = pEventSystem.GetComponent<StandaloneInputModule>();
        GameObject pPersist = new GameObject("Persist", typeof(PlatformInputSwitcher));
        InputMapping pMapping = InputMappingResourceLocator.GetMapping();
        string[] pExpected = { pMapping.GetSubmitButtonID(), pMapping.GetCancelButtonID(), pMapping.GetHorizontalAxis(), pMapping.GetVerticalAxis() };

        Assert.Equal(pExpected, new[] { pModule.submitButton, pModule.cancelButton, pModule.horizontalAxis, pModule.verticalAxis });
        Assert.True(pModule.forceModuleActive);

        // Both objects survive the scene load; the submit button and forceModuleActive are then
        // changed, so the asserts after LoadScene show the switcher writing them again on load.
        UnityEngine.Object.DontDestroyOnLoad(pPersist);
        UnityEngine.Object.DontDestroyOnLoad(pEventSystem);
        pModule.submitButton = "Submit";
        pModule.forceModuleActive = false;
        LoadScene("LevelSelect");
        Assert.Equal(pExpected[0], pModule.submitButton);
        Assert.True(pModule.forceModuleActive);
    }

    /// <summary>
    /// A fresh Play Games platform, made the active one, with the player signed in or not.
    /// </summary>
    private static void UsePlayGames(bool bSignedIn)
    {
        PlayGamesPlatform.InitializeInstance(new PlayGamesClientConfiguration());
        PlayGamesPlatform.Activate();
        if (bSignedIn) Social.localUser.Authenticate(bSuccess => { });
    }

    private static void LoadScene(string strScene)
    {
        SceneManager.LoadScene(strScene);
        // One engine step lets the new scene's load handlers run before the caller asserts.
        Engine.Step();
    }

    private static long[] ScoresOfLevel(int iLevel)
    {
        long[] pScores = null;
        // pScores is filled only if LoadScores calls back before returning; otherwise the method
        // returns null and the caller's comparison fails.
        Social.LoadScores(LeaderboardIDs.GetLeaderboardIDFromLevel(LeaderboardIDs.GetIDs(), iLevel), s => pScores = s.Select(x => x.value).ToArray());
        return pScores;
    }
}
