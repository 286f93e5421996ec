/// <summary>
/// Eight-step pattern: move to charge, send the knights, move behind them, wait twice, run the
/// knights charge, attack, then wait once more.
/// </summary>
public class CommanderAttackPatternKnightCharge : CommanderAttackPatternBase
{
    public CommanderAttackPatternKnightCharge()
    {
        m_pCommandOrder = new CommanderCommands[] {
            CommanderCommands.MoveToCharge,
            CommanderCommands.ChargeKnights,
            CommanderCommands.MoveToBehindKnights,
            CommanderCommands.Wait,
            CommanderCommands.Wait,
            CommanderCommands.ChargeRunKnights,
            CommanderCommands.Attack,
            CommanderCommands.Wait
        };
    }
}
