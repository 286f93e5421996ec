/// <summary>
/// Shielded pattern: move to shield, start the shield, create the easy battering ram, then end the
/// shield.
/// </summary>
public class CommanderAttackPatternEasyBatteringRam : CommanderAttackPatternBase
{
    public CommanderAttackPatternEasyBatteringRam()
    {
        m_pCommandOrder = new CommanderCommands[] {
           CommanderCommands.MoveToShield,
           CommanderCommands.StartShield,
           CommanderCommands.CreateBatteringRamEasy,
           CommanderCommands.EndShield
        };
    }
}
