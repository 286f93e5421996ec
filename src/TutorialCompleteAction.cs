using UnityEngine;

/// <summary>
/// Tutorial action that ends the current tutorial and records it as completed in the save.
/// </summary>
public class TutorialCompleteAction : TutorialAction
{
    public override void DoAction(object pParams)
    {
        TutorialManager pManager = GameObject.FindObjectOfType<TutorialManager>();
        pManager.TutorialComplete();
    }
}
