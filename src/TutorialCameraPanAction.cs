using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Tutorial action that pans the camera through a list of positions. The camera controller sends
/// "CameraActionComplete" once the last pan is done.
/// </summary>
public class TutorialCameraPanAction : TutorialAction
{
    private List<CameraPanCommand.PanData> pPositions;

    public TutorialCameraPanAction(List<CameraPanCommand.PanData> pPositions)
    {
        this.pPositions = pPositions;
    }

    public override void DoAction(object pParams)
    {
        // The pan command stays on the camera after it completes, so swiping is off until a swipe
        // action hands the camera back.
        CameraController pCameraController = Camera.main.GetComponent<CameraController>();
        pCameraController.ChangeCameraCommand(CameraController.Commands.PAN, pPositions);
    }
}
