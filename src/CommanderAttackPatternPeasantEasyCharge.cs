/// <summary>
/// Six-step pattern: move to charge, wait twice, then the easy charge and the easy charge run,
/// ending in an attack.
/// </summary>
public class CommanderAttackPatternPeasantEasyCharge : CommanderAttackPatternBase
{
    public CommanderAttackPatternPeasantEasyCharge()
    {
        m_pCommandOrder = new CommanderCommands[] {
            CommanderCommands.MoveToCharge,
            CommanderCommands.Wait,
            CommanderCommands.Wait,
            CommanderCommands.ChargeEasy,
            CommanderCommands.ChargeRunEasy,
            CommanderCommands.Attack
        };
    }
}
