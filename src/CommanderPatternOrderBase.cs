/// <summary>
/// Base class holding a difficulty's pattern array. Subclass constructors fill it, and the getter
/// returns the array itself, not a copy.
/// </summary>
public class CommanderPatternOrderBase
{
    protected CommanderAttackPatternBase[] m_PatternOrder;

    public CommanderAttackPatternBase[] GetPatternOrder()
    {
        return m_PatternOrder;
    }
}
