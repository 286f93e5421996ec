using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TutorialTests : GameTest
{
    private readonly List<string> m_pEvents = new List<string>();

    public TutorialTests()
    {
        Singleton<GameTracker>.RecreateInstance();
        Singleton<GameTracker>.Instance.AddListener(GameTrackerEventTypes.ALL, (strEvent, pParams) => m_pEvents.Add(strEvent));
    }

    private static GameObject MakeMainCamera()
    {
        GameObject pCamera = new GameObject("Main Camera");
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
        Engine.Run(120);
        return pRig.transform;
    }

    private static SaveData LoadSaves()
    {
        new GameObject("Persist").AddComponent<CoroutineRunner>();
        Singleton<SaveDataManager>.RecreateInstance();
        SaveDataManager pManager = Singleton<SaveDataManager>.Instance;
        for (int i = 0; i < 60 && !pManager.IsLoaded(); i++)
        {
            Engine.Step();
        }
        return pManager.GetCurrentSave();
    }

    private static Tutorial MakeTutorial(TutorialType eType, params StatisticsDataTypes.StatisticData[] pConditions)
    {
        Tutorial pTutorial = new Tutorial();
        pTutorial.iID = 0;
        pTutorial.iTriggerLevel = 0;
        pTutorial.strTriggerScene = "GameScene";
        pTutorial.eTutorialType = eType;
        pTutorial.pConditions = new List<StatisticsDataTypes.StatisticData>(pConditions);
        return pTutorial;
    }

    [Fact]
    public void TutorialPlaysOnItsLevelAndSceneAndReplaysOnlyIfItsTypeSaysSo()
    {
        SaveData pSave = LoadSaves();
        MakeMainCamera().AddComponent<StatisticsController>();
        TutorialLoadConditions pConditions = new TutorialLoadConditions();
        pConditions.NewLevelLoaded(new Dictionary<int, bool>());
        Tutorial pTutorial = MakeTutorial(TutorialType.NotReplayable);

        Assert.True(pConditions.CanTutorialBePlayed(pTutorial, 0, "GameScene"));
        Assert.False(pConditions.CanTutorialBePlayed(pTutorial, 1, "GameScene"));
        Assert.False(pConditions.CanTutorialBePlayed(pTutorial, 0, "NightGameScene"));

        pSave.CompleteTutorial(0);
        Assert.False(pConditions.CanTutorialBePlayed(pTutorial, 0, "GameScene"));
        pTutorial.eTutorialType = TutorialType.Replayable;
        Assert.True(pConditions.CanTutorialBePlayed(pTutorial, 0, "GameScene"));
        pTutorial.eTutorialType = TutorialType.ReplayableOnSceneChange;
        Assert.True(pConditions.CanTutorialBePlayed(pTutorial, 0, "GameScene"));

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
        Tutorial pTutorial = MakeTutorial(TutorialType.NotReplayable, new StatisticsDataTypes.TimePassed(1f));

        Assert.False(pConditions.CanInGameTutorialBePlayed(pTutorial, 0, "GameScene"));
        pStatistics.UpdateData(new StatisticsDataTypes.TimePassed(2f));
        Assert.True(pConditions.CanInGameTutorialBePlayed(pTutorial, 0, "GameScene"));
    }

    [Fact]
    public void CameraPanMovesTheCameraAndReportsCompletion()
    {
        Transform pRig = MakeCameraRig();
        List<CameraPanCommand.PanData> pPositions = new List<CameraPanCommand.PanData>();
        pPositions.Add(new CameraPanCommand.PanDataFloat(20f, 20f));

        new TutorialCameraPanAction(pPositions).DoAction(null);
        Engine.Run(120);

        Assert.Equal(20f, pRig.position.x, 3);
        Assert.Contains(GameTrackerEventTypes.CAMERA_ACTION_COMPLETE, m_pEvents);
    }

    [Fact]
    public void CameraSwipeStartsAtTheNamedArea()
    {
        Transform pRig = MakeCameraRig();

        new TutorialCameraSwipeAction("FarRight").DoAction(null);
        Engine.Run(120);

        float fHalfWidth = Camera.main.orthographicSize * Camera.main.aspect;
        Assert.Equal(CameraPositions.RIGHT_EXTREME - fHalfWidth, pRig.position.x, 3);
    }

    [Fact]
    public void DelaySendsDelayCompleteWhenItsTimeRunsOut()
    {
        TutorialDelayAction pDelay = new TutorialDelayAction(2f);

        pDelay.DoAction(null);
        Assert.Equal(2f, pDelay.fDuration);
        pDelay.ActionComplete();

        Assert.Equal(new[] { GameTrackerEventTypes.DELAY_COMLPETE }, m_pEvents);
    }

    [Fact]
    public void NamedObjectActionsWorkOnTheirObject()
    {
        GameObject pDestroyed = new GameObject("Destroyed");
        GameObject pDisabled = new GameObject("Disabled");
        Animator pAnimator = new GameObject("Prompt").AddComponent<Animator>();
        GameObject pUI = new GameObject("UI");
        pUI.AddComponent<Animator>();
        UIAnimationController pUIController = pUI.AddComponent<UIAnimationController>();

        new TutorialDestroyAction("Destroyed").DoAction(null);
        new TutorialEnableAction("Disabled", false).DoAction(null);
        new TutorialAnimationCompleteAction("Prompt").DoAction(null);
        new TutorialMessageAction("UI", "InstantHideUI").DoAction(null);
        Engine.Step();

        Assert.Null(GameObject.Find("Destroyed"));
        Assert.False(pDisabled.activeSelf);
        Assert.True(pAnimator.IsTriggerSet("Hide"));
        Assert.False(pUIController.IsUIOut());
    }

    [Fact]
    public void NamedObjectActionsLetTheTutorialGoOnWhenTheObjectIsMissing()
    {
        new TutorialDestroyAction("Missing").DoAction(null);
        new TutorialEnableAction("Missing", true).DoAction(null);
        new TutorialAnimationCompleteAction("Missing").DoAction(null);
        new TutorialMessageAction("Missing", "InstantHideUI").DoAction(null);
    }
}
