/// <summary>
/// Easy cycle of three patterns: the easy battering ram, then two dwarf charges.
/// </summary>
public class CommanderPatternOrderEasy : CommanderPatternOrderBase
{
    public CommanderPatternOrderEasy()
    {
        m_PatternOrder = new CommanderAttackPatternBase[] 
        {
            new CommanderAttackPatternEasyBatteringRam(),
            new CommanderAttackPatternDwarfCharge(),
            new CommanderAttackPatternDwarfCharge()
        };
    }
}
