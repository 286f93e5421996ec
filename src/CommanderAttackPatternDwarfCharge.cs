/// <summary>
/// Five-step pattern: move to charge, wait once, then the medium charge and the medium charge run,
/// ending in an attack.
/// </summary>
public class CommanderAttackPatternDwarfCharge : CommanderAttackPatternBase
{
    public CommanderAttackPatternDwarfCharge()
    {
        m_pCommandOrder = new CommanderCommands[] {
            CommanderCommands.MoveToCharge,
            CommanderCommands.Wait,
            CommanderCommands.ChargeMedium,
            CommanderCommands.ChargeRunMedium,
            CommanderCommands.Attack
        };
    }
}
