using UnityEngine;

/// <summary>
/// Tutorial action that destroys a named scene object, such as a finished prompt.
/// </summary>
public class TutorialDestroyAction : TutorialAction
{
    private string strObjectName;

    public TutorialDestroyAction(string strObjectName)
    {
        this.strObjectName = strObjectName;
    }

    public override void DoAction(object pParams)
    {
        GameObject pObj = GameObject.Find(strObjectName);

        if (pObj == null)
        {
            Debug.LogError("Tutorial: Unable to destroy " + strObjectName);
            return;
        }

        GameObject.Destroy(pObj);
    }
}
