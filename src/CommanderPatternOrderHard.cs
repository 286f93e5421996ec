/// <summary>
/// Cycle of four patterns: the easy battering ram, the hard trebuchet, then two peasant-and-dwarf
/// charges.
/// </summary>
public class CommanderPatternOrderHard : CommanderPatternOrderBase
{
    public CommanderPatternOrderHard()
    {
        m_PatternOrder = new CommanderAttackPatternBase[] 
        {
            new CommanderAttackPatternEasyBatteringRam(),
            new CommanderAttackPatternHardTrebuchet(),
            new CommanderAttackPatternPeasantAndDwarfCharge(),
            new CommanderAttackPatternPeasantAndDwarfCharge()
        };
    }
}
