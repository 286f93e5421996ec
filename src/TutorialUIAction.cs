/*
 * Shows the UI with its animation or hides it instantly, depending on the flag read from the XML.
 */
using UnityEngine;

public class TutorialUIAction : TutorialAction
{
    public const string UI_TYPE = "UI";
    private bool bShow;

    public TutorialUIAction(bool bShow)
    {
        this.bShow = bShow;
    }

    public override void DoAction(object pParams)
    {
        // The type constant doubles as the name of the UI object searched for.
        GameObject pUI = GameObject.Find(UI_TYPE);

        if (pUI == null)
        {
            Debug.Log("Tutorial: Cannot animate UI. It doesn't exist");
            return;
        }

        UIAnimationController pController = pUI.GetComponent<UIAnimationController>();

        if (bShow)
        {
            pController.ShowUIAnim();
        }
        else
        {
            pController.InstantHideUI();
        }
    }
}
