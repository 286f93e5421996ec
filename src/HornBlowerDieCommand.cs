/*
 * Sets the death animation flag when created and does nothing afterwards.
 */
using UnityEngine;

public class HornBlowerDieCommand : HornBlowerCommandBase
{
    public HornBlowerDieCommand(Animator pAnimator)
    {
        pAnimator.SetBool("bDead", true);
    }

    public override void Update(float fDeltaTime)
    {
    }
}
