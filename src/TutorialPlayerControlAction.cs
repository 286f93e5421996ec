/*
 * Switches the scene's player input controller to the state named by the XML ControlType text,
 * passing along the optional extra parameters.
 */
using UnityEngine;

public class TutorialPlayerControlAction : TutorialAction
{
    public const string TUTORIAL_PLAYER_CONTROL_TYPE = "PlayerControl";

    private string strControlType;
    private string strExtraParams;

    public TutorialPlayerControlAction(string strControlType, string strExtraParams)
    {
        this.strControlType = strControlType;
        this.strExtraParams = strExtraParams;
    }

    public override void DoAction(object pParams)
    {
        // Without a PlayerInputController in the scene it logs an error and changes nothing.
        PlayerInputController pController = GameObject.FindObjectOfType<PlayerInputController>();
        if (pController == null)
        {
            Debug.LogError("Tutorial: Error, no player in scene. Cannot change input type");
            return;
        }

        PlayerInputController.InputTypes eControlState = pController.ConvertStringToInputType(strControlType);
        pController.ChangeState(eControlState, strExtraParams);
    }
}
