/*
 * Sets the ram animator's dead flag on creation and does nothing on update.
 */
using UnityEngine;

public class BatteringRamDieCommand : BatteringRamCommandBase
{
    public BatteringRamDieCommand(Animator pAnim)
    {
        pAnim.SetBool("bDead", true);
    }

    public override void Update(float fDeltaTime) { }
}
