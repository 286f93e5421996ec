/// <summary>
/// Names the executioner steps; ORDER repeats jump, then attack.
/// </summary>
public class ExecutionerCommands
{
    public const string ATTACK = "Attack";
    public const string WALK = "Walk";
    public const string JUMP = "Jump";

    public static string[] ORDER = { JUMP, ATTACK };
}
