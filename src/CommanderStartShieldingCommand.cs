/// <summary>
/// Sets the shield flag on construction and completes from Init, so the next command starts in the
/// same call.
/// </summary>
public class CommanderStartShieldingCommand : CommanderCommandBase
{
    public CommanderStartShieldingCommand(UnityEngine.Animator pAnim, UnityEngine.Transform pTransform)
    {
        pAnim.SetBool("bShield", true);
    }

    public override void Init()
    {
        CommandComplete();
    }

    public override void Update(float fDeltaTime)
    {
        
    }
}
