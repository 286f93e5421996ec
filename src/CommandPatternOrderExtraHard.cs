/// <summary>
/// Extra-hard cycle of four patterns: the hard trebuchet and the hard battering ram, each followed
/// by a peasant-and-knights charge.
/// </summary>
public class CommandPatternOrderExtraHard : CommanderPatternOrderBase
{
    public CommandPatternOrderExtraHard()
    {
        m_PatternOrder = new CommanderAttackPatternBase[] 
        {
            new CommanderAttackPatternHardTrebuchet(),
            new CommanderAttackPatternPeasantAndKnightsCharge(),
            new CommanderAttackPatternHardBatteringRam(),
            new CommanderAttackPatternPeasantAndKnightsCharge()
        };
    }
}
