/// <summary>
/// Defines the wizard command base, whose callbacks default to empty delegates so they can be
/// invoked without a null check, and the fixed cycle of command names the controller steps through
/// after each command.
/// </summary>
public abstract class WizardCommandBase
{
    public System.Action<int, string> DamageWall = delegate { };

    public System.Action CommandComplete = delegate { };

    public abstract void Update(float fDeltaTime);

    public virtual void HandleMessage(string strMessage)
    {

    }
}

public class WizardCommands
{
    public const string ATTACK = "Attack";
    public const string WALK = "Walk";
    public const string TELEPORT = "Teleport";

    public static string[] ORDER =
    {
        TELEPORT,
        WALK,
        ATTACK,
        TELEPORT,
        ATTACK,
        TELEPORT,
        TELEPORT,
        ATTACK,
        WALK,
        ATTACK
    };
}
