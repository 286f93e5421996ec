using UnityEngine;

/// <summary>
/// Tutorial action that calls a method by name on a named scene object.
/// </summary>
public class TutorialMessageAction : TutorialAction
{
    private string strReceiver;
    private string strMessage;

    public TutorialMessageAction(string strReceiver, string strMessage)
    {
        this.strReceiver = strReceiver;
        this.strMessage = strMessage;
    }

    public override void DoAction(object pParams)
    {
        GameObject pReceiver = GameObject.Find(strReceiver);

        if (pReceiver == null)
        {
            Debug.LogError("Tutorial: Unable to send " + strMessage + " to " + strReceiver);
            return;
        }

        pReceiver.SendMessage(strMessage);
    }
}
