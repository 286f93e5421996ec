/// <summary>
/// Hard cycle of four patterns: a peasant-and-dwarf charge alternates with the hard trebuchet, then
/// with the easy battering ram.
/// </summary>
public class CommandPatternOrderHard : CommanderPatternOrderBase
{
    public CommandPatternOrderHard()
    {
        m_PatternOrder = new CommanderAttackPatternBase[] 
        {
            new CommanderAttackPatternPeasantAndDwarfCharge(),
            new CommanderAttackPatternHardTrebuchet(),
            new CommanderAttackPatternPeasantAndDwarfCharge(),
            new CommanderAttackPatternEasyBatteringRam()
        };
    }
}
