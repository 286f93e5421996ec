/*
 * Final step: it sets the death animation on creation, never completes, and does nothing per
 * frame.
 */
using UnityEngine;

public class ExecutionerDieCommand : ExecutionerCommandBase
{
    public ExecutionerDieCommand(Animator pAnimator)
    {
        pAnimator.SetBool("bDead", true);
    }

    public override void Update(float fDeltaTime)
    {

    }
}
