using UnityEngine;

/// <summary>
/// Tutorial action that tells a named prompt animation it is done, so its Animator plays it out and
/// hides it.
/// </summary>
public class TutorialAnimationCompleteAction : TutorialAction
{
    private string strObjectName;

    public TutorialAnimationCompleteAction(string strObjectName)
    {
        this.strObjectName = strObjectName;
    }

    public override void DoAction(object pParams)
    {
        GameObject pObj = GameObject.Find(strObjectName);

        if (pObj == null)
        {
            Debug.LogError("Tutorial: Unable to complete anim on " + strObjectName);
            return;
        }

        pObj.GetComponent<Animator>().SetTrigger("Hide");
    }
}
