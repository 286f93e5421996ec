/// <summary>
/// Shielded trebuchet pattern: after moving and raising the shield, the trebuchet moves forward,
/// fires the easy shot pattern and moves back, then the shield ends.
/// </summary>
public class CommanderAttackPatternEasyTrebuchet : CommanderAttackPatternBase
{
    public CommanderAttackPatternEasyTrebuchet()
    {
        m_pCommandOrder = new CommanderCommands[] {
            CommanderCommands.MoveToShield,
            CommanderCommands.StartShield,
            CommanderCommands.MoveTrebuchetForward,
            CommanderCommands.TrebuchetShootPatternEasy,
            CommanderCommands.MoveTrebuchetBackard,
            CommanderCommands.EndShield
        };
    }
}
