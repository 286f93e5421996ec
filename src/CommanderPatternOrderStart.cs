/// <summary>
/// Opening order: a knight charge, then an easy peasant charge, repeated until health falls below
/// 90%.
/// </summary>
public class CommanderPatternOrderStart : CommanderPatternOrderBase
{
    public CommanderPatternOrderStart()
    {
        m_PatternOrder = new CommanderAttackPatternBase[]
        {
            new CommanderAttackPatternKnightCharge(),
            new CommanderAttackPatternPeasantEasyCharge()
        };
    }
}
