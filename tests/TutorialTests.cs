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

    /// <summary>
    /// The camera rig of a game scene, started and settled at the game area: the controller moves
    /// the camera's parent.
    /// </summary>
    private static Transform MakeCameraRig()
    {
        GameObject pRig = new GameObject("CameraRig");
        pRig.AddComponent<Animator>();
        GameObject pCamera = new GameObject("Main Camera");
        pCamera.tag = "MainCamera";
        pCamera.AddComponent<Camera>();
        pCamera.transform.SetParent(pRig.transform);
        pCamera.AddComponent<CameraController>();
        Engine.Run(120);
        return pRig.transform;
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
