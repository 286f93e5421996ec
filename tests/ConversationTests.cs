/*
 * Drives the conversation and unlock flow from end to end. Winning an unlock level marks the
 * unlock in the save, and the unlock screen then shows the weapon and the sequence's conversation.
 * A tutorial conversation shows one sentence per submit press and completes once. The unlock
 * conversation preloader asks only for character prefabs it does not already hold. Fake prefabs
 * are registered by path in Resources.Prefabs, every GameTracker event is recorded in m_pEvents,
 * and MakeUnlockPreloader sends its load requests into m_pRequestedPaths while reading m_pLoaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The conversations, the unlock sequences and the unlock screen that joins them.
/// </summary>
public class ConversationTests : GameTest
{
    /// <summary>
    /// Every event the tracker raises, as a name and parameter pair, in the order raised; the ALL
    /// listener in the constructor fills it.
    /// </summary>
    private readonly List<KeyValuePair<string, object>> m_pEvents = new List<KeyValuePair<string, object>>();
    /// <summary>
    /// The preloader's record of prefabs it already holds;
    /// UnlockConversationSkipsCharactersAlreadyLoaded fills it before loading.
    /// </summary>
    private readonly PreloaderPrefabsContainer m_pLoaded = new PreloaderPrefabsContainer();
    /// <summary>
    /// Paths that the preloader's LoadPrefab delegate is asked for; the delegate records them
    /// instead of loading anything.
    /// </summary>
    private readonly List<string> m_pRequestedPaths = new List<string>();

    public ConversationTests()
    {
        Singleton<GameTracker>.RecreateInstance();
        // The listener is added after the tracker is recreated, so it sits on the instance that
        // the code under test uses.
        Singleton<GameTracker>.Instance.AddListener(GameTrackerEventTypes.ALL, (strEvent, pParams) => m_pEvents.Add(new KeyValuePair<string, object>(strEvent, pParams)));
        Singleton<PrefabPreloader>.RecreateInstance();
    }

    /// <summary>
    /// An object standing in for the prefab at a Resources path.
    /// </summary>
    private static GameObject MakePrefab(string strPath)
    {
        // The object is named after the last path segment, e.g. "Conversation/King" gives "King",
        // so instantiated copies are found as "King(Clone)".
        GameObject pPrefab = new GameObject(strPath.Substring(strPath.LastIndexOf('/') + 1));
        Resources.Prefabs[strPath] = pPrefab;
        return pPrefab;
    }

    /// <summary>
    /// The conversation prefab with its text, the prompt and the characters that speak.
    /// </summary>
    private static void MakeConversationPrefabs()
    {
        GameObject pConversation = MakePrefab("ConversationContainer");
        pConversation.AddComponent<ConversationManager>();
        // The test reads the shown sentence from this child named "Text".
        new GameObject("Text").AddComponent<Text>().transform.SetParent(pConversation.transform);
        MakePrefab("Conversation/ContinueAnims/WaitToContinueStandalone");
        MakePrefab("Conversation/King");
        MakePrefab("Conversation/Archer");
    }

    private static void PressConversationButton()
    {
        // Marks the mapped submit button as pressed and then steps one frame, so the conversation
        // sees a single press.
        Input.DownButtons.Add(InputMappingResourceLocator.GetMapping().GetSubmitButtonID());
        Engine.Step();
    }

    /// <summary>
    /// The game scene's camera with the level statistics.
    /// </summary>
    private static GameObject MakeMainCamera()
    {
        GameObject pCamera = new GameObject("Main Camera");
        // Tagged so that lookups of the main camera find this object.
        pCamera.tag = "MainCamera";
        pCamera.AddComponent<Camera>();
        pCamera.AddComponent<StatisticsController>();
        return pCamera;
    }

    /// <summary>
    /// The level's win screen under the in-game UI, with the main camera's star count behind it.
    /// </summary>
    private static WinScreenController MakeWinScreen()
    {
        AddAudioPrefab();
        MakeMainCamera().AddComponent<StarSystemController>();

        GameObject pUI = new GameObject("UI");
        pUI.AddComponent<Animator>();
        pUI.AddComponent<UIAnimationController>();

        GameObject pWinScreen = new GameObject("WinScreen");
        pWinScreen.transform.SetParent(pUI.transform);
        pWinScreen.AddComponent<Animator>();
        GameObject pStars = new GameObject("Stars");
        pStars.transform.SetParent(pWinScreen.transform);
        for (int i = 1; i <= 3; i++)
        {
            // Three children, Star1 to Star3, each with an Image.
            new GameObject("Star" + i).AddComponent<Image>().transform.SetParent(pStars.transform);
        }
        GameObject pButtons = new GameObject("Buttons");
        pButtons.transform.SetParent(pWinScreen.transform);
        // The test reads whether this Restart button is active to tell a first unlock win from a
        // repeat.
        new GameObject("Restart").transform.SetParent(pButtons.transform);
        return pWinScreen.AddComponent<WinScreenController>();
    }

    private static GameObject MakeUnlockScreen()
    {
        GameObject pScreen = new GameObject("UnlockScreen");
        Transform pParent = pScreen.transform;
        foreach (string strName in new[] { "Background", "UpgradeBackground", "SpinningStar", "UpgradeStar", "UnlockContainer" })
        {
            GameObject pChild = new GameObject(strName);
            pChild.transform.SetParent(pParent);
            // Each new object becomes the parent of the next, so the chain ends at
            // Background/UpgradeBackground/SpinningStar/UpgradeStar/UnlockContainer, the path
            // asserted below.
            pParent = pChild.transform;
        }
        pScreen.AddComponent<UnlockScreenController>();
        return pScreen;
    }

    [Fact]
    public void WinningAnUnlockLevelUnlocksItsWeaponOnce()
    {
        UnlockSequenceData.UnlockSequence pSequence = Singleton<UnlockSequenceData>.Instance.GetSequence(0);
        // The level to load is set to the sequence's trigger level, so the win screen treats this
        // win as the one that starts the unlock.
        Singleton<LevelData>.Instance.SetLevelToLoadID(pSequence.iLevelToTrigger);
        SaveData pSave = LoadSaves().GetCurrentSave();
        MakeConversationPrefabs();
        AddLoadingScreenPrefab();
        // The unlockable is registered under its own name, so the unlock screen can create it.
        MakePrefab(pSequence.strUnlockablePrefab);

        WinScreenController pWinScreen = MakeWinScreen();
        pWinScreen.ShowWinScreen();
        // On the first win of an unlock level, Restart stays hidden.
        Assert.False(pWinScreen.transform.FindChild("Buttons/Restart").gameObject.activeSelf);
        pWinScreen.ContinueClicked();
        // Continuing records the unlock as complete in the current save before any unlock screen
        // exists.
        Assert.True(pSave.IsUnlockComplete(pSequence.iID));

        GameObject pUnlockScreen = MakeUnlockScreen();
        Engine.Run(200);
        // Sequence 0 is expected to unlock the spear.
        Assert.Contains(new KeyValuePair<string, object>(GameTrackerEventTypes.WEAPON_UNLOCKED, WeaponTypes.Spear), m_pEvents);
        // Exactly one unlockable instance is expected under the container.
        Assert.Equal(1, pUnlockScreen.transform.FindChild("Background/UpgradeBackground/SpinningStar/UpgradeStar/UnlockContainer").childCount);
        string strFirstLine = ConversationData.GetInstance().GetConversationByID(pSequence.iConversationID).pSentences[0].strText;
        Assert.Equal(strFirstLine, pUnlockScreen.GetComponentInChildren<ConversationManager>().transform.FindChild("Text").GetComponent<Text>().text);

        // After the reset the save still records the unlock, so a second win shows Restart and no
        // second unlock starts.
        Engine.Reset();
        pWinScreen = MakeWinScreen();
        pWinScreen.ShowWinScreen();
        Assert.True(pWinScreen.transform.FindChild("Buttons/Restart").gameObject.activeSelf);
    }

    [Fact]
    public void TutorialConversationShowsEachSentenceOnPressAndCompletesOnce()
    {
        LoadSaves();
        MakeMainCamera();
        MakeConversationPrefabs();
        Singleton<LevelData>.Instance.SetLevelToLoadID(0);
        // Starts loading the game scene for level 0, and one step lets it run before the
        // conversation is requested.
        new LoadingOperationGameLevel("GameScene");
        Engine.Step();
        List<ConversationSentence> pSentences = ConversationData.GetInstance().GetConversationByID(0).pSentences;

        // Starts conversation 0 with a null argument.
        new TutorialConversationAction(0).DoAction(null);
        GameObject pConversation = GameObject.Find("ConversationContainer(Clone)");
        int iCompleted = 0;
        pConversation.GetComponent<ConversationManager>().OnComplete += () => iCompleted++;
        Text pText = pConversation.transform.FindChild("Text").GetComponent<Text>();

        for (int i = 0; i < pSentences.Count; i++)
        {
            Assert.Equal(pSentences[i].strText, pText.text);
            Assert.NotNull(pConversation.transform.FindChild(pSentences[i].strCharacter + "(Clone)"));
            // The conversation must not complete while any sentence is still showing.
            Assert.Equal(0, iCompleted);
            PressConversationButton();
        }
        // One press beyond the last sentence ends the conversation.
        PressConversationButton();

        Assert.Equal(1, iCompleted);
        Assert.Equal(1, m_pEvents.Count(e => e.Key == GameTrackerEventTypes.CONVERSATION_COMPLETE));
        // Comparison with null uses Unity's equality, which is true once the object has been
        // destroyed.
        Assert.True(pConversation == null);
    }

    /// <summary>
    /// The unlock conversation preloader as PrefabPreloader builds it, recording the paths it asks for.
    /// </summary>
    private PreloaderUnlockConversation MakeUnlockPreloader()
    {
        Dictionary<PreloaderThreadPriority, Dictionary<string, ResourceRequest>> pActiveRequests = new Dictionary<PreloaderThreadPriority, Dictionary<string, ResourceRequest>>();
        foreach (PreloaderThreadPriority ePriority in Enum.GetValues(typeof(PreloaderThreadPriority)))
        {
            // One empty request table for each priority value.
            pActiveRequests[ePriority] = new Dictionary<string, ResourceRequest>();
        }

        PreloaderUnlockConversation pPreloader = new PreloaderUnlockConversation(m_pLoaded, pActiveRequests);
        pPreloader.LoadPrefab = (strType, strPath, ePriority, eLifespan) => m_pRequestedPaths.Add(strPath);
        return pPreloader;
    }

    [Fact]
    public void EachUnlockableWeaponHasASequenceWhoseConversationCharactersLoad()
    {
        PreloaderUnlockConversation pPreloader = MakeUnlockPreloader();
        List<string> pUnlockables = new List<string>();

        for (int i = 0; i < 4; i++)
        {
            UnlockSequenceData.UnlockSequence pSequence = Singleton<UnlockSequenceData>.Instance.GetSequence(i);
            // Enum.Parse throws if the unlockable name is not a WeaponTypes member, which fails
            // the test.
            Enum.Parse(typeof(WeaponTypes), pSequence.strUnlockablePrefab);
            pUnlockables.Add(pSequence.strUnlockablePrefab);

            m_pRequestedPaths.Clear();
            pPreloader.LoadPrefabsForLevel(pSequence.iLevelToTrigger, string.Empty);
            Assert.NotEmpty(m_pRequestedPaths);
            // Every requested path must be a conversation prefab path.
            Assert.All(m_pRequestedPaths, strPath => Assert.StartsWith("Conversation/", strPath));
        }

        // After sorting, the names must match these four exactly, so each weapon has exactly one
        // sequence among the first four.
        Assert.Equal(new[] { "ArrowAltFire", "CrossBow", "SlingShot", "Spear" }, pUnlockables.OrderBy(s => s));
    }

    [Fact]
    public void UnlockConversationSkipsCharactersAlreadyLoaded()
    {
        PreloaderUnlockConversation pPreloader = MakeUnlockPreloader();
        UnlockSequenceData.UnlockSequence pSequence = Singleton<UnlockSequenceData>.Instance.GetSequence(0);
        foreach (ConversationSentence pSentence in ConversationData.GetInstance().GetConversationByID(pSequence.iConversationID).pSentences)
        {
            m_pLoaded.AddPrefab(PreloaderPrefabsContainer.PrefabLifespan.Level, pSentence.strCharacter, new GameObject(pSentence.strCharacter));
        }

        pPreloader.LoadPrefabsForLevel(pSequence.iLevelToTrigger, string.Empty);

        // With every speaking character already held, no path is requested.
        Assert.Empty(m_pRequestedPaths);
    }
}
