/*
 * Clears the shield flag on construction and completes straight from Init, so the next command
 * starts in the same call.
 */
using UnityEngine;

public class CommanderExitShieldCommand : CommanderCommandBase
{
    public CommanderExitShieldCommand(Animator pAnim, Transform pTransform)
    {
        pAnim.SetBool("bShield", false);
    }

    public override void Init()
    {
        CommandComplete();
    }

    public override void Update(float fDeltaTime)
    {
        
    }
}
