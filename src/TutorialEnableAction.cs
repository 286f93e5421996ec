using UnityEngine;

/// <summary>
/// Tutorial action that switches a named scene object on or off.
/// </summary>
public class TutorialEnableAction : TutorialAction
{
    private string strObjectName;
    private bool bEnable;

    public TutorialEnableAction(string strObjectName, bool bEnable)
    {
        this.strObjectName = strObjectName;
        this.bEnable = bEnable;
    }

    public override void DoAction(object pParams)
    {
        // Inactive objects are not found by name, so an object switched off here cannot be
        // switched back on by name.
        GameObject pObj = GameObject.Find(strObjectName);

        if (pObj == null)
        {
            Debug.LogError("Tutorial: Unable to enable " + strObjectName);
            return;
        }

        pObj.SetActive(bEnable);
    }
}
