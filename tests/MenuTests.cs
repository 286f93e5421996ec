/*
 * Drives the front-end screens through their real controllers: the intro's preload and scene load,
 * the main menu's wait for the logo and a tap, the audio settings, the achievements sign-in, the
 * level signs and their scrolls, the shop and the back button's order of closing. The constructor
 * loads the Boot scene, recreates the singletons, activates Play Games and adds a persistent
 * camera, an event system and the GlobalSetup object. Each test then builds the UI hierarchy it
 * needs: Child adds objects under a shared canvas, Prefab adds them under an inactive asset holder
 * and registers them in Resources.Prefabs, and Add underlies both by finding or creating each path
 * segment. Scene loads are waited for by stepping the engine.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The front end: the intro's loading into the level select, the main menu and its settings, the
/// level signs and the back button.
/// </summary>
public class MenuTests : GameTest
{
    // Prefabs are assets, not scene objects: they live under an inactive holder the scene never sees.
    private readonly GameObject m_pAssets;
    /// <summary>
    /// The level-select canvas that the screen classes are given and that Child builds under.
    /// </summary>
    private readonly Transform m_pCanvas;

    public MenuTests()
    {
        // The active scene outlives Engine.Reset.
        SceneManager.LoadScene("Boot");
        // SceneManager.LoadScene takes effect on the next frame, so one step makes Boot the active
        // scene before anything else is built.
        Engine.Step();
        m_pAssets = new GameObject("Assets");
        m_pCanvas = new GameObject("LevelSelectCanvas", typeof(RectTransform)).transform;
        m_pAssets.SetActive(false);
        // Kept across scene loads, so prefabs registered before a load still exist after it.
        UnityEngine.Object.DontDestroyOnLoad(m_pAssets);
        Singleton<GameTracker>.RecreateInstance();
        Singleton<SaveDataManager>.RecreateInstance();
        Singleton<LevelData>.RecreateInstance();
        Singleton<PrefabPreloader>.RecreateInstance();
        Singleton<AchievementsAndPresenceManager>.RecreateInstance();
        Singleton<LeaderboardManager>.RecreateInstance();
        PlayGamesPlatform.InitializeInstance(new PlayGamesClientConfiguration.Builder().Build());
        // Activating makes Play Games the Social platform, so Social.localUser in the tests is its
        // user.
        PlayGamesPlatform.Activate();

        // The scene's camera (kept, to stand in for the next scene's) and event system, and the
        // persistent object GlobalSetup fills.
        GameObject pCamera = new GameObject("Main Camera", typeof(Camera));
        pCamera.tag = "MainCamera";
        UnityEngine.Object.DontDestroyOnLoad(pCamera);
        new GameObject("EventSystem").AddComponent<EventSystem>();
        new GameObject(GlobalSetup.PERSIST_OBJECT).AddComponent<GlobalSetup>();
        AddAudioPrefab();
    }

    /// <summary>
    /// Finds or makes the objects along the path under the parent, then adds the components to the last
    /// (to the parent for an empty path).
    /// </summary>
    private static Transform Add(Transform pParent, string strPath, params Type[] pComponents)
    {
        // RemoveEmptyEntries turns an empty path into no segments, so the components go onto the
        // parent itself, as the shop uses for the pop-up and the controller.
        foreach (string strName in strPath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
        {
            // Existing children are reused, so separate calls that share a prefix build one tree;
            // ScrollView, for instance, adds its ScrollRect to a ScrollView object made earlier by
            // a longer path.
            Transform pChild = pParent.FindChild(strName);
            if (pChild == null)
            {
                // RectTransform lets the UI components and the cast in ScrollView work; SetParent
                // with false keeps the new child's local values rather than its world position.
                pChild = new GameObject(strName, typeof(RectTransform)).transform;
                pChild.SetParent(pParent, false);
            }
            pParent = pChild;
        }
        foreach (Type tComponent in pComponents) pParent.gameObject.AddComponent(tComponent);
        return pParent;
    }

    private Transform Prefab(string strPath, params Type[] pComponents)
    {
        // Slashes become underscores, so the prefab is one direct child of the holder (a path
        // "A/B" makes "A_B"), while the resource key keeps the original path.
        Transform pPrefab = Add(m_pAssets.transform, strPath.Replace('/', '_'), pComponents);
        Resources.Prefabs[strPath] = pPrefab.gameObject;
        return pPrefab;
    }

    private Transform Child(string strPath, params Type[] pComponents)
    {
        return Add(m_pCanvas, strPath, pComponents);
    }

    private ScrollRect ScrollView()
    {
        ScrollRect pScroll = Child("ScrollView", typeof(ScrollRect)).GetComponent<ScrollRect>();
        // The cast holds because every object that Add creates has a RectTransform.
        pScroll.content = (RectTransform)Child("ScrollView/ScrollContents");
        return pScroll;
    }

    private static void LoadingAnimationEnds()
    {
        // Tells the loading screen that its current in or out animation has finished, as the
        // animator would.
        LoadingScreen.GetScript().GetComponent<IntroScreenAnimationListener>().AnimationComplete();
    }

    private static string StepUntilScene(string strScene)
    {
        // At most 60 steps; the active scene's name is returned so a failed wait shows which scene
        // was reached.
        for (int i = 0; i < 60 && SceneManager.GetActiveScene().name != strScene; i++) Engine.Step();
        return SceneManager.GetActiveScene().name;
    }

    [Fact]
    public void IntroPreloadsThenLoadsLevelSelectAfterTheSavesAndAchievements()
    {
        PrefabToLoad[] pTables = PrefabPreloaderData.MENU_ESSENTIAL.Concat(PrefabPreloaderData.IN_GAME_ESSENTIAL)
            .Concat(PrefabPreloaderData.UNLOCK_ESSENTIAL).Concat(PrefabPreloaderData.ENEMIES_TO_LOAD).ToArray();
        // Each preload entry gets a bare prefab at its path; the test only checks that the
        // preloader hands back these same objects.
        foreach (PrefabToLoad pEntry in pTables) Prefab(pEntry.strPrefabPath);
        AddLoadingScreenPrefab();
        IntroScreenAnimationListener pLogo = Add(new GameObject("LogoCanvas").transform, "Background", typeof(Animator), typeof(IntroScreenAnimationListener))
            .GetComponent<IntroScreenAnimationListener>();
        new GameObject("Intro").AddComponent<IntroScreenController>();
        Engine.Step();

        // The logo has shown: the preloader takes in its tables.
        pLogo.AnimationComplete();
        // The first logo animation end triggers the preload: each prefab type maps back to the
        // very object registered at its path.
        Assert.All(pTables, p => Assert.Same(Resources.Prefabs[p.strPrefabPath], Singleton<PrefabPreloader>.Instance.GetPrefab(p.strPrefabType)));

        // The logo has gone: the loading screen comes in. Once it is in, the operation brings up the
        // saves, then the achievements (whose cache file shows it), then loads the level select. The
        // saves load at once here, so the wait itself cannot be seen.
        pLogo.AnimationComplete();
        Assert.True(LoadingScreen.GetScript().IsLoading());
        string strAchievementCache = Path.Combine(m_strDataPath, "AchievementCache.xml");
        Assert.False(File.Exists(strAchievementCache));
        LoadingAnimationEnds();
        Assert.Equal("LevelSelect", StepUntilScene("LevelSelect"));
        // The achievement cache file appears only during the load, which shows the achievements
        // were brought up on the way to the level select.
        Assert.True(File.Exists(strAchievementCache));

        Engine.Step();
        // A step after the scene load, ending the loading screen's second animation leaves it no
        // longer loading.
        LoadingAnimationEnds();
        Assert.False(LoadingScreen.GetScript().IsLoading());
    }

    [Fact]
    public void MainMenuWaitsForTheLogoAndATapThenAnimatesToTheMenuPosts()
    {
        LoadSaves();
        ScrollRect pScroll = ScrollView();
        // The menu container and the logo each carry an IntroScreenAnimationListener so the test
        // can end their animations by hand.
        Transform pContainer = Child("ScrollView/ScrollContents/MainMenuPosition/MainMenuContainer", typeof(Animator), typeof(IntroScreenAnimationListener));
        Button pTap = Add(pContainer, "LogoContainer/ClickArea", typeof(Button)).GetComponent<Button>();
        Transform pLogo = Add(pContainer, "LogoContainer", typeof(Animator), typeof(IntroScreenAnimationListener));
        Button pPlay = Add(pContainer, "PlayPost", typeof(Button), typeof(SelectableButton)).GetComponent<Button>();
        Button pSettings = Add(pContainer, "SettingsPost", typeof(Button), typeof(SelectableButton)).GetComponent<Button>();
        // Built over the canvas, the screen looks up these objects by their paths.
        MainMenuMenuScreen pScreen = new MainMenuMenuScreen(m_pCanvas);
        List<MainMenuController.Section> pMoves = new List<MainMenuController.Section>();
        pScreen.MoveToSection += pMoves.Add;

        // Setup starts the audio and the sign-in, then hands over to waiting for input.
        pScreen.Activate();
        Assert.True(Social.localUser.authenticated);
        // The first update leaves the screen waiting for input, with scrolling off until the menu
        // is reached.
        pScreen.Update(0f);
        Assert.False(pScroll.enabled);

        // A tap before the logo has landed is dropped.
        pTap.onClick.Invoke();
        pLogo.GetComponent<IntroScreenAnimationListener>().AnimationComplete();
        Assert.False(pLogo.GetComponent<Animator>().IsTriggerSet("AnimOutText"));

        pTap.onClick.Invoke();
        Assert.True(pLogo.GetComponent<Animator>().IsTriggerSet("AnimOutText"));
        // The tap only starts the logo text's exit; moving to the menu waits for that animation to
        // end.
        Assert.False(pContainer.GetComponent<Animator>().IsTriggerSet("GoToMenu"));

        pLogo.GetComponent<IntroScreenAnimationListener>().AnimationComplete();
        Assert.True(pContainer.GetComponent<Animator>().IsTriggerSet("GoToMenu"));
        Assert.True(pScroll.enabled);
        // Reaching the menu re-enables scrolling and selects the Play post for controller input.
        Assert.Same(pPlay.gameObject, EventSystem.current.currentSelectedGameObject);

        pPlay.onClick.Invoke();
        pSettings.onClick.Invoke();
        // The posts raise MoveToSection in the order they were pressed.
        Assert.Equal(new[] { MainMenuController.Section.LevelSelect, MainMenuController.Section.Settings }, pMoves);
    }

    [Fact]
    public void AudioTogglesShowTheSaveAndSaveWhatIsToggled()
    {
        SceneManager.LoadScene("LevelSelect");
        Engine.Step();
        // Sound is turned off in the save before the settings screen reads it; music stays on.
        LoadSaves().GetCurrentSave().SetSoundEnable(false);
        // The LevelSelect scene supplies the scene's music source, which starts playing.
        AudioSource pMusic = SceneAudio.GetInstance().GetComponent<AudioSource>();
        Assert.True(pMusic.isPlaying);
        Transform pSettings = new GameObject("Settings").transform;
        UIToggleComponent pMusicToggle = Add(pSettings, "Background/Music/Toggle", typeof(Animator), typeof(UIToggleComponent)).GetComponent<UIToggleComponent>();
        UIToggleComponent pSoundToggle = Add(pSettings, "Background/SFX/Toggle", typeof(Animator), typeof(UIToggleComponent)).GetComponent<UIToggleComponent>();
        pSettings.gameObject.AddComponent<SettingsScreenController>();
        // The toggles show the save only after a step has run the settings controller's start-up.
        Engine.Step();
        Assert.True(pMusicToggle.IsOn());
        Assert.False(pSoundToggle.IsOn());

        pMusicToggle.Toggle();
        pSoundToggle.Toggle();
        // Turning music off stops the playing source at once.
        Assert.False(pMusic.isPlaying);

        // Reading the saves again shows that both toggles were written to the save.
        SaveData pSave = LoadSaves().GetCurrentSave();
        Assert.False(pSave.IsMusicEnabled());
        Assert.True(pSave.IsSoundEnabled());
    }

    [Fact]
    public void AchievementsPostSignsInFirstThenShowsTheAchievements()
    {
        LoadSaves();
        foreach (string strPost in new[] { "SoundPost", "LoadPost", "ResolutionPicker", "AchievementPost", "SwitchUserPost", "BackButton" })
        {
            // Every post the settings screen looks up, each selectable.
            Child("ScrollView/ScrollContents/SettingsPos/" + strPost, typeof(Button), typeof(SelectableButton));
        }
        ScrollView();
        // Built while its row is off screen and inactive, the screen still comes up.
        GameObject pRow = Child("ScrollView/ScrollContents/SettingsPos").gameObject;
        pRow.SetActive(false);
        // The constructor runs on another thread with a five-second limit, so a screen that never
        // comes up fails the test instead of hanging it.
        Assert.True(Task.Run(() => new MainMenuSettingsScreen(m_pCanvas)).Wait(5000));
        pRow.SetActive(true);
        StringWriter pLog = new StringWriter();
        TextWriter pConsole = Console.Out;
        // Console output is captured to see what the Play Games achievements call prints.
        Console.SetOut(pLog);
        try
        {
            Child("ScrollView/ScrollContents/SettingsPos/AchievementPost").GetComponent<Button>().onClick.Invoke();
        }
        finally
        {
            // Restored in finally, so a throwing click cannot leave the console redirected for
            // other tests.
            Console.SetOut(pConsole);
        }

        Assert.True(Social.localUser.authenticated);
        // The pressed post first signs in, then opens the achievements, which the captured log
        // must show.
        Assert.Contains("PlayGames achievements UI", pLog.ToString());
    }

    [Fact]
    public void SignsUnlockUpToTheLevelAfterTheLastCompletedAndPlayLoadsTheLevelsThemeScene()
    {
        // Level 10 (the 11th) is the first night level; completing level 9 unlocks it.
        LoadSaves().GetCurrentSave().UpdateStarsForLevel(9, true, false, false);
        AddLoadingScreenPrefab();
        // The scroll prefab that a sign opens, with the title, play button and three stars it
        // fills in.
        Transform pScrollPrefab = Prefab("LevelSelectScroll", typeof(RectTransform), typeof(Animator), typeof(CanvasGroup), typeof(ScrollController));
        Add(pScrollPrefab, "Mask/Title", typeof(Text));
        Add(pScrollPrefab, "Mask/ButtonContainer/PlayButton");
        for (int i = 1; i <= 3; i++)
        {
            Add(pScrollPrefab, "Mask/Stars/Star" + i + "/StarImage", typeof(Animator));
            Add(pScrollPrefab, "Mask/Stars/Star" + i + "/StarText", typeof(Text));
        }
        ScrollView();
        Child("LeaderboardContainer");
        Button pShopButton = Child("ShopScreenContainer/ShopButton/ClickArea", typeof(Button)).GetComponent<Button>();
        Transform pSigns = Child("ScrollView/ScrollContents/SignPosts");
        Transform pScrolls = Add(pSigns, "Scroll");
        // NUM_LEVELS signs named from 1, each with text, stars, padlock and a click area.
        for (int i = 1; i <= MainMenuLevelSelectScreen.NUM_LEVELS; i++)
        {
            Add(pSigns, i + "/ClickArea/Text", typeof(Text));
            Add(pSigns, i + "/ClickArea/Stars", typeof(Image));
            Add(pSigns, i + "/ClickArea/PadlockContainer/Padlock", typeof(Image));
            Add(pSigns, i + "/ClickArea", typeof(Button));
        }
        new GameObject("BackgroundColour", typeof(Image));

        new MainMenuLevelSelectScreen(m_pCanvas);

        // Signs are numbered from 1 and levels from 0, so completing level 9 unlocks signs 1 to 11
        // and no later sign becomes selectable.
        Assert.Equal(Enumerable.Range(1, 11), Enumerable.Range(1, 50).Where(i => pSigns.FindChild(i + "/ClickArea").GetComponent<SelectableButton>() != null));

        // A sign pressed with the pointer is selected: the shop button then leads down to it.
        Button pSign = pSigns.FindChild("3/ClickArea").GetComponent<Button>();
        pSign.GetComponent<SelectableButton>().OnPointerDown(new PointerEventData(EventSystem.current));
        Engine.Step();
        // After the pointer press and a step, the shop button's down navigation leads to the
        // pressed sign.
        Assert.Same(pSign, pShopButton.navigation.selectOnDown);

        pSigns.FindChild("12/ClickArea").GetComponent<Button>().onClick.Invoke();
        // A locked sign opens no scroll.
        Assert.Equal(0, pScrolls.childCount);

        pSigns.FindChild("11/ClickArea").GetComponent<Button>().onClick.Invoke();
        Assert.Equal(1, pScrolls.childCount);
        Engine.Step();
        pScrolls.GetChild(0).GetComponent<ScrollController>().PlayLevelButtonClicked();
        // Sign 11 loads level 10, whose night theme picks the night game scene.
        Assert.Equal(10, Singleton<LevelData>.Instance.GetLevelToLoadID());
        LoadingAnimationEnds();
        Assert.Equal("NightGameScene", StepUntilScene("NightGameScene"));
    }

    /// <summary>
    /// The level select's shop with the objects it looks up, and its item prefabs.
    /// </summary>
    private ShopController MakeShop()
    {
        Transform pShop = Child("ShopScreenContainer");
        // Each path here is one the shop controller looks up; a missing one would break its
        // start-up.
        Add(pShop, "ShopScreen/BlackSmithContainer/BlackSmith", typeof(Animator), typeof(BlackSmithAnimationController));
        Add(pShop, "ShopScreen/BlackSmithContainer/BlackSmith/SpeechBubble/Description", typeof(Text));
        Add(pShop, "ShopScreen/BlackSmithContainer/BlackSmith/SpeechBubble", typeof(Animator), typeof(ShopSpeechBubbleController));
        Add(pShop, "ShopScreen/ItemBackground/SoldOut", typeof(Animator));
        Add(pShop, "ShopScreen/ItemBackground/ScrollingItems/Panel");
        Add(pShop, "ShopScreen/ItemBackground/ScrollingItems", typeof(Animator), typeof(ScrollRect));
        Add(pShop, "ShopScreen/CoinUI/Text", typeof(Text));
        // The parent of the confirm button is the ConfirmPopUp object itself.
        Transform pPopUp = Add(pShop, "ShopScreen/ItemBackground/ConfirmPopUp/ConfirmButton").parent;
        Transform pItem = Prefab("ShopItem", typeof(Button), typeof(SelectableButton));
        // The pop-up and each shop row share one layout, so one loop gives both their texts,
        // thumbnail and progress bar.
        foreach (Transform pRow in new[] { pPopUp, pItem })
        {
            foreach (string strText in new[] { "Description", "UpgradeType", "PurchaseIcon/Price" }) Add(pRow, strText, typeof(Text));
            Add(pRow, "ThumbnailBorder/Thumbnail", typeof(Image));
            Add(pRow, "ProgressBar");
        }
        ConfirmPopupController pConfirm = Add(pPopUp, "", typeof(Animator), typeof(CanvasGroup), typeof(ConfirmPopupController)).GetComponent<ConfirmPopupController>();
        // One progress prefab is shared by the pop-up and the shop controller.
        pConfirm.SHOP_ITEM_PROGRESS = Prefab("ShopItemProgress", typeof(Image), typeof(Animator)).gameObject;
        Add(pShop, "ShopScreen/CloseButton", typeof(Button));
        Add(pShop, "ShopScreen", typeof(CanvasGroup));
        Add(pShop, "ShopButton/Loading");
        Add(pShop, "ShopButton/ClickArea", typeof(Button), typeof(SelectableButton));
        ShopController pShopController = Add(pShop, "", typeof(Animator), typeof(ShopController)).GetComponent<ShopController>();
        pShopController.SHOP_ITEM = pItem.gameObject;
        pShopController.SHOP_ITEM_PROGRESS = pConfirm.SHOP_ITEM_PROGRESS;
        return pShopController;
    }

    /// <summary>
    /// The shop's rows as the player reads them: each upgrade's name and price.
    /// </summary>
    private static string[] ShopRows(Transform pPanel)
    {
        // Rows are sorted, so the checks don't depend on the order the shop lays them out in.
        return pPanel.Cast<Transform>()
            .Select(t => t.FindChild("Description").GetComponent<Text>().text + " " + t.FindChild("PurchaseIcon/Price").GetComponent<Text>().text)
            .OrderBy(r => r).ToArray();
    }

    [Fact]
    public void ShopListsThePurchasableUpgradesAndSellsOneThroughTheConfirmPopUpForItsCost()
    {
        SaveData pSave = LoadSaves().GetCurrentSave();
        // 150 coins covers one purchase at 100 and leaves too few for a second.
        pSave.IncrementCoinAmount(150);
        ShopController pShop = MakeShop();
        Transform pPanel = pShop.transform.FindChild("ShopScreen/ItemBackground/ScrollingItems/Panel");
        Func<string, Transform> Row = strName => pPanel.Cast<Transform>().Single(t => t.FindChild("Description").GetComponent<Text>().text == strName);

        // Nothing is left to preload, so the button's handler opens the shop.
        Engine.Run(2);
        pShop.ShopButtonClick();
        Assert.True(pShop.IsOpen());
        // Only the purchasable upgrades are listed: boots and bow range, both at 100.
        Assert.Equal(new[] { "Boots 100", "Bow Range 100" }, ShopRows(pPanel));
        Transform pBow = Row("Bow Range");
        Assert.Equal("DistanceUpgrade", pBow.FindChild("ThumbnailBorder/Thumbnail").GetComponent<Image>().sprite.name);

        // Bought through the pop-up: the cost is taken, and the list shows the next range level.
        pBow.GetComponent<Button>().onClick.Invoke();
        Assert.True(pShop.GetPopUp().IsShowing());
        pShop.GetPopUp().Confirm();
        Engine.Step();
        // 150 less the 100 price leaves 50.
        Assert.Equal(50, pSave.GetCoinAmount());
        // The bow range row now shows its next level's price of 250, and both prices turn red
        // because 50 coins covers neither.
        Assert.Equal(new[] { "Boots <color=red>100</color>", "Bow Range <color=red>250</color>" }, ShopRows(pPanel));

        // With too few coins the pop-up doesn't open.
        Row("Boots").GetComponent<Button>().onClick.Invoke();
        Assert.False(pShop.GetPopUp().IsShowing());
        Engine.Run(5);

        // Reading the saves again after some frames shows the coins and the upgrade levels were
        // kept: bow range at level 1, boots at 0.
        pSave = LoadSaves().GetCurrentSave();
        Assert.Equal(50, pSave.GetCoinAmount());
        Assert.Equal(1, pSave.GetUpgradeLevelForType("Arrow", WeaponStats.Range));
        Assert.Equal(0, pSave.GetUpgradeLevelForType("Player", WeaponStats.MoveSpeed));
    }

    [Fact]
    public void BackClosesTheShopPopUpTheShopTheLeaderboardAndTheScrollThenOpensTheExitPopUp()
    {
        LoadSaves();
        ScrollView();
        ShopController pShopController = MakeShop();
        Transform pShop = pShopController.transform;
        Transform pBoard = Child("LeaderboardContainer/Leaderboard");
        foreach (string strPath in new[] { "Mask/Background/Results", "Mask/NoScores", "Mask/LoadingIcon", "Mask/Background/BottomButtons/AllTime" }) Add(pBoard, strPath);
        foreach (string strButton in new[] { "Previous", "Next", "Friends" }) Add(pBoard, "Mask/Background/BottomButtons/" + strButton, typeof(Button));
        Add(pBoard, "Mask/Title", typeof(Text));
        Add(pBoard, "", typeof(Animator), typeof(LevelSelectLeaderboardScrollController));
        ScrollController pScroll = Child("ScrollView/ScrollContents/SignPosts/Scroll/LevelScroll", typeof(Animator), typeof(CanvasGroup), typeof(ScrollController)).GetComponent<ScrollController>();
        Child("ExitPopUp/Container/CancelButton");
        Animator pExit = Child("ExitPopUp", typeof(Animator), typeof(LevelSelectCloseConfirmPopUp)).GetComponent<Animator>();
        Engine.Step();
        // Open state: the shop shown with its confirm pop-up over it, and a leaderboard and a
        // level scroll behind.
        pShop.GetComponent<Animator>().SetBool("bShow", true);
        ConfirmPopupController pConfirm = pShopController.GetPopUp();
        pConfirm.Show(Singleton<AllUpgradeInfo>.Instance.GetData()[0], null);
        LevelSelectBackButtonBehaviour pBack = new LevelSelectBackButtonBehaviour();

        // Each back press closes only the topmost open layer.
        pBack.GoBack();
        Assert.False(pConfirm.IsShowing());
        Assert.True(pShopController.IsOpen());

        pBack.GoBack();
        Assert.False(pShopController.IsOpen());
        // Once the shop has closed, the leaderboard is shown as the next layer.
        Assert.True(pBoard.GetComponent<Animator>().GetBool("bShow"));

        pBack.GoBack();
        Assert.False(pBoard.GetComponent<Animator>().GetBool("bShow"));
        pBoard.GetComponent<LevelSelectLeaderboardScrollController>().OnCloseAnimComplete();
        // The scroll counts as active again only after the leaderboard's close animation has
        // completed and a step has run.
        Engine.Step();
        Assert.True(pScroll.IsActive());

        pBack.GoBack();
        Assert.False(pScroll.IsActive());
        // Closing the last scroll does not yet open the exit pop-up.
        Assert.False(pExit.GetBool("bShow"));

        pBack.GoBack();
        Assert.True(pExit.GetBool("bShow"));
        // With nothing left to close, back opens the exit pop-up and selects its cancel button.
        Assert.Equal("CancelButton", EventSystem.current.currentSelectedGameObject.name);
    }
}
