/// <summary>
/// Matches the easy trebuchet pattern step for step, except the trebuchet fires the hard shot
/// pattern between moving forward and moving back.
/// </summary>
public class CommanderAttackPatternHardTrebuchet : CommanderAttackPatternBase
{
    public CommanderAttackPatternHardTrebuchet()
    {
        m_pCommandOrder = new CommanderCommands[] {
            CommanderCommands.MoveToShield,
            CommanderCommands.StartShield,
            CommanderCommands.MoveTrebuchetForward,
            CommanderCommands.TrebuchetShootPatternHard,
            CommanderCommands.MoveTrebuchetBackard,
            CommanderCommands.EndShield
        };
    }
}
