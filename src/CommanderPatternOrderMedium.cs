/// <summary>
/// Medium cycle of three patterns: the easy trebuchet, then two peasant-and-dwarf charges.
/// </summary>
public class CommanderPatternOrderMedium : CommanderPatternOrderBase
{
    public CommanderPatternOrderMedium()
    {
        m_PatternOrder = new CommanderAttackPatternBase[] 
        {
            new CommanderAttackPatternEasyTrebuchet(),
            new CommanderAttackPatternPeasantAndDwarfCharge(),
            new CommanderAttackPatternPeasantAndDwarfCharge()
        };
    }
}
