/*
 * Final monk command: it sets the animator's bComplete flag and never raises CommandComplete, so
 * it stays current until replaced.
 */
using UnityEngine;


public class MonkCompleteCommand : MonkCommandBase
{
    // ************************************************************
    public MonkCompleteCommand(Animator pAnimator)
    {
        pAnimator.SetBool("bComplete", true);
    }
    // ************************************************************
    public override void Update(float fDeltaTime)
    {
    }
}
