/// <summary>
/// Five-step pattern: move to charge, wait once, then the plain charge and the hard charge run,
/// ending in an attack.
/// </summary>
public class CommanderAttackPatternPeasantAndDwarfCharge : CommanderAttackPatternBase
{
    public CommanderAttackPatternPeasantAndDwarfCharge()
    {
        m_pCommandOrder = new CommanderCommands[] {
            CommanderCommands.MoveToCharge,
			CommanderCommands.Wait,
            CommanderCommands.Charge,
            CommanderCommands.ChargeRunHard,
            CommanderCommands.Attack
        };
    }
}
