/// <summary>
/// Shielded pattern: move to shield, start the shield, create the hard battering ram, then end the
/// shield.
/// </summary>
public class CommanderAttackPatternHardBatteringRam : CommanderAttackPatternBase
{
    public CommanderAttackPatternHardBatteringRam()
    {
        m_pCommandOrder = new CommanderCommands[] {
           CommanderCommands.MoveToShield,
           CommanderCommands.StartShield,
           CommanderCommands.CreateBatteringRamHard,
           CommanderCommands.EndShield
        };
    }
}
