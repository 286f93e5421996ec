/// <summary>
/// Five-step pattern: move to charge, wait once, then the hard charge and the hard charge run,
/// ending in an attack.
/// </summary>
public class CommanderAttackPatternPeasantAndKnightsCharge : CommanderAttackPatternBase
{
    public CommanderAttackPatternPeasantAndKnightsCharge()
    {
        m_pCommandOrder = new CommanderCommands[] {
            CommanderCommands.MoveToCharge,
            CommanderCommands.Wait,
            CommanderCommands.ChargeHard,
            CommanderCommands.ChargeRunHard,
            CommanderCommands.Attack
        };
    }
}
