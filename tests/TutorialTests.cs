/*
 * Checks the tutorial system from its data down to single actions. TutorialData must load every
 * action, TutorialLoadConditions decides from level, scene, save and recorded statistics whether a
 * tutorial may play, and TutorialManager runs the first level's tutorial section by section as
 * GameTracker events arrive. Objects the tutorials look up by name or path, such as the main
 * camera, the camera rig and prefabs registered in Resources.Prefabs, are built by hand before the
 * code that finds them runs. Engine.Step and Engine.Run advance frames so animations, pans and
 * delays can finish before the asserts.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The tutorials: their data, when one plays, how its sections move on, and the tutorial actions.
/// </summary>
public class TutorialTests : GameTest
{
    /// <summary>
    /// Each test gets a new GameTracker, so no tracker state carries over between tests.
    /// </summary>
    public TutorialTests()
    {
        Singleton<GameTracker>.RecreateInstance();
    }

    private static GameObject MakeMainCamera()
    {
        GameObject pCamera = new GameObject("Main Camera");
        // The MainCamera tag is what lets Camera.main find this camera.
        pCamera.tag = "MainCamera";
        pCamera.AddComponent<Camera>();
        return pCamera;
    }

    /// <summary>
    /// The camera rig of a game scene, started and settled at the game area: the controller moves
    /// the camera's parent.
    /// </summary>
    private static Transform MakeCameraRig()
    {
        GameObject pRig = new GameObject("CameraRig");
        pRig.AddComponent<Animator>();
        GameObject pCamera = MakeMainCamera();
        pCamera.transform.SetParent(pRig.transform);
        pCamera.AddComponent<CameraController>();
        // 120 frames let the controller settle the rig before the caller uses its position.
        Engine.Run(120);
        return pRig.transform;
    }

    private static Tutorial MakeTutorial(TutorialType eType, params StatisticsDataTypes.StatisticData[] pConditions)
    {
        Tutorial pTutorial = new Tutorial();
        // ID 0, level 0 and GameScene are what the tests below check against; the conditions are
        // copied into a new list, so later changes to the array do not reach the tutorial.
        pTutorial.iID = 0;
        pTutorial.iTriggerLevel = 0;
        pTutorial.strTriggerScene = "GameScene";
        pTutorial.eTutorialType = eType;
        pTutorial.pConditions = new List<StatisticsDataTypes.StatisticData>(pConditions);
        return pTutorial;
    }

    /// <summary>
    /// Prefabs are not written: one is put under each path that the first level's tutorial loads,
    /// the conversation one with the Text child its manager writes to.
    /// </summary>
    private static void AddFirstLevelTutorialPrefabs()
    {
        GameObject pConversation = new GameObject("ConversationContainer");
        pConversation.AddComponent<ConversationManager>();
        // The Text child is parented under the container, where ConversationManager looks for it.
        new GameObject("Text").AddComponent<Text>().transform.SetParent(pConversation.transform);
        Resources.Prefabs["ConversationContainer"] = pConversation;
        // Each path gets an empty object, enough for the loader to find something there.
        foreach (string strPath in new[] { "Conversation/ContinueAnims/WaitToContinueStandalone", "Conversation/King", "Conversation/Archer", "TutorialMovement", "TutorialAttack" })
        {
            Resources.Prefabs[strPath] = new GameObject(strPath);
        }
    }

    [Fact]
    public void EveryTutorialActionInTheDataLoads()
    {
        foreach (Tutorial pTutorial in TutorialData.GetInstance().GetData())
        {
            // A null entry means one of a section's actions failed to load from the data.
            Assert.All(pTutorial.pSections, pSection => Assert.All(pSection.pActions, Assert.NotNull));
        }
    }

    [Fact]
    public void FirstLevelTutorialRunsASectionEachTimeOneOfItsTriggersIsSent()
    {
        // The scene is loaded and stepped before anything else is built, so the objects below are
        // made in GameScene.
        SceneManager.LoadScene("GameScene");
        Engine.Step();
        SaveData pSave = LoadSaves().GetCurrentSave();
        Singleton<LevelData>.Instance.SetLevelToLoadID(0);
        Singleton<LevelData>.Instance.LoadLevel(0, AllLevelData.GetInstance().GetFileNameForID(0));
        MakeCameraRig();
        Camera.main.gameObject.AddComponent<StatisticsController>();
        AddFirstLevelTutorialPrefabs();
        // The preloader is recreated only after the prefabs are registered, so LoadLevelPrefabs
        // for level 0 in GameScene finds them.
        Singleton<PrefabPreloader>.RecreateInstance();
        Singleton<PrefabPreloader>.Instance.LoadLevelPrefabs(0, "GameScene");
        Engine.Step();
        GameObject pUI = new GameObject("UI");
        pUI.AddComponent<Animator>();
        UIAnimationController pUIController = pUI.AddComponent<UIAnimationController>();
        GameObject pPlayer = new GameObject("PlayerContainer");
        PlayerController pPlayerController = pPlayer.AddComponent<PlayerController>();
        pPlayerController.enabled = false;
        TutorialManager pManager = new GameObject("Tutorials").AddComponent<TutorialManager>();

        // Sent as the engine does once the scene's objects exist.
        pManager.SendMessage("OnLevelWasLoaded", (object)1);
        // Two frames let the manager start the first section: the tutorial is active, the UI stays
        // in and the conversation prefab is cloned.
        Engine.Run(2);
        Assert.True(pManager.IsTutorialActive());
        Assert.False(pUIController.IsUIOut());
        Assert.NotNull(GameObject.Find("ConversationContainer(Clone)"));

        // A later section's trigger does nothing yet; the conversation's end pans the camera, and
        // the pan's end shows the movement prompt.
        Singleton<GameTracker>.Instance.SendEvent("PlayerMoving");
        Singleton<GameTracker>.Instance.SendEvent("ConversationComplete");
        // 300 frames cover the camera pan and bring the movement prompt under PlayerContainer.
        Engine.Run(300);
        Assert.NotNull(GameObject.Find("PlayerContainer/TutorialMovement(Clone)"));

        // Moving clears the prompt; the attack lesson follows after the delay.
        Singleton<GameTracker>.Instance.SendEvent("PlayerMoving");
        // The attack prompt must not appear within the first 60 frames but must by 150; by then
        // the movement prompt is gone and the player can shoot.
        Engine.Run(60);
        Assert.Null(GameObject.Find("UI/TutorialAttack(Clone)"));
        Engine.Run(90);
        Assert.Null(GameObject.Find("PlayerContainer/TutorialMovement(Clone)"));
        Assert.NotNull(GameObject.Find("UI/TutorialAttack(Clone)"));
        Assert.True(pPlayerController.CanStartShooting());

        // The complete action ends the tutorial and records tutorial 0 as done in the current
        // save.
        new TutorialCompleteAction().DoAction(null);
        Assert.False(pManager.IsTutorialActive());
        Assert.True(pSave.IsTutorialComplete(0));
    }

    [Fact]
    public void TutorialPlaysOnItsLevelAndSceneAndReplaysOnlyIfItsTypeSaysSo()
    {
        SaveData pSave = LoadSaves().GetCurrentSave();
        MakeMainCamera().AddComponent<StatisticsController>();
        TutorialLoadConditions pConditions = new TutorialLoadConditions();
        pConditions.NewLevelLoaded(new Dictionary<int, bool>());
        Tutorial pTutorial = MakeTutorial(TutorialType.NotReplayable);

        // Only level 0 in GameScene matches the tutorial's trigger; another level or another scene
        // is refused.
        Assert.True(pConditions.CanTutorialBePlayed(pTutorial, 0, "GameScene"));
        Assert.False(pConditions.CanTutorialBePlayed(pTutorial, 1, "GameScene"));
        Assert.False(pConditions.CanTutorialBePlayed(pTutorial, 0, "NightGameScene"));

        // Once tutorial 0 is complete, NotReplayable refuses it, while Replayable and
        // ReplayableOnSceneChange still allow it.
        pSave.CompleteTutorial(0);
        Assert.False(pConditions.CanTutorialBePlayed(pTutorial, 0, "GameScene"));
        pTutorial.eTutorialType = TutorialType.Replayable;
        Assert.True(pConditions.CanTutorialBePlayed(pTutorial, 0, "GameScene"));
        pTutorial.eTutorialType = TutorialType.ReplayableOnSceneChange;
        Assert.True(pConditions.CanTutorialBePlayed(pTutorial, 0, "GameScene"));

        // After a new level load whose dictionary marks ID 0 as true, ReplayableOnSceneChange
        // refuses it as well.
        pConditions.NewLevelLoaded(new Dictionary<int, bool> { { 0, true } });
        Assert.False(pConditions.CanTutorialBePlayed(pTutorial, 0, "GameScene"));
    }

    [Fact]
    public void InGameTutorialWaitsForItsConditions()
    {
        LoadSaves();
        StatisticsController pStatistics = MakeMainCamera().AddComponent<StatisticsController>();
        TutorialLoadConditions pConditions = new TutorialLoadConditions();
        pConditions.NewLevelLoaded(new Dictionary<int, bool>());
        // The tutorial needs a TimePassed of 1; nothing is recorded yet, so the first check fails,
        // and recording 2 satisfies it.
        Tutorial pTutorial = MakeTutorial(TutorialType.NotReplayable, new StatisticsDataTypes.TimePassed(1f));

        Assert.False(pConditions.CanInGameTutorialBePlayed(pTutorial, 0, "GameScene"));
        pStatistics.UpdateData(new StatisticsDataTypes.TimePassed(2f));
        Assert.True(pConditions.CanInGameTutorialBePlayed(pTutorial, 0, "GameScene"));
    }

    [Fact]
    public void ScreenSpaceAnimationGoesUnderItsAnchor()
    {
        GameObject pUI = new GameObject("UI");
        new GameObject("UIContainer").transform.SetParent(pUI.transform);
        new GameObject("BottomMidUI").transform.SetParent(pUI.transform.Find("UIContainer"));
        GameObject pPrefab = new GameObject("Hand");
        new GameObject("Finger", typeof(RectTransform)).transform.SetParent(pPrefab.transform);
        Resources.Prefabs["Hand"] = pPrefab;
        MakeMainCamera();
        // The preloader is recreated after Hand is registered so the action can instantiate it.
        Singleton<PrefabPreloader>.RecreateInstance();

        // The action clones Hand under UI at UIContainer/BottomMidUI and gives the clone's
        // RectTransform child the anchored position (3, 4).
        new TutorialAnimationAction("Hand", "UI", new Vector2(3f, 4f), "UIContainer/BottomMidUI").DoAction(null);

        GameObject pFinger = GameObject.Find("UI/UIContainer/BottomMidUI/Hand(Clone)/Finger");
        Assert.Equal(new Vector2(3f, 4f), ((RectTransform)pFinger.transform).anchoredPosition);
    }

    [Fact]
    public void CameraSwipeStartsAtTheNamedArea()
    {
        Transform pRig = MakeCameraRig();

        new TutorialCameraSwipeAction("FarRight").DoAction(null);
        // After 120 frames the rig's x must equal RIGHT_EXTREME minus half the view width,
        // orthographicSize times aspect; with size 5 and aspect 1.6 that is RIGHT_EXTREME - 8.
        Engine.Run(120);

        float fHalfWidth = Camera.main.orthographicSize * Camera.main.aspect;
        Assert.Equal(CameraPositions.RIGHT_EXTREME - fHalfWidth, pRig.position.x, 3);
    }

    [Fact]
    public void EnableAndAnimationCompleteActOnTheNamedObject()
    {
        GameObject pDisabled = new GameObject("Disabled");
        Animator pAnimator = new GameObject("Prompt").AddComponent<Animator>();

        // Passing false deactivates the named object, and the animation-complete action sets the
        // Hide trigger on the named object's Animator.
        new TutorialEnableAction("Disabled", false).DoAction(null);
        new TutorialAnimationCompleteAction("Prompt").DoAction(null);

        Assert.False(pDisabled.activeSelf);
        Assert.True(pAnimator.IsTriggerSet("Hide"));
    }

    [Fact]
    public void NamedObjectActionsLetTheTutorialGoOnWhenTheObjectIsMissing()
    {
        // No object named Missing exists; the test passes only if none of these actions throws.
        new TutorialDestroyAction("Missing").DoAction(null);
        new TutorialEnableAction("Missing", true).DoAction(null);
        new TutorialAnimationCompleteAction("Missing").DoAction(null);
        new TutorialMessageAction("Missing", "InstantHideUI").DoAction(null);
    }
}
