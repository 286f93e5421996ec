using UnityEngine;

/// <summary>
/// Tutorial action that gives the camera back to swiping, starting from a named area.
/// </summary>
public class TutorialCameraSwipeAction : TutorialAction
{
    private string strPosition;

    public TutorialCameraSwipeAction(string strPosition)
    {
        this.strPosition = strPosition;
    }

    public override void DoAction(object pParams)
    {
        CameraController pCameraController = Camera.main.GetComponent<CameraController>();

        // The swipe command unboxes its parameter as an int, so the area is passed as one.
        int iArea = (int)CameraPositions.ConvertStringToAreaEnum(strPosition);
        pCameraController.ChangeCameraCommand(CameraController.Commands.SWIPE, iArea);
    }
}
