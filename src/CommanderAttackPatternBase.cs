/// <summary>
/// Base class holding a pattern's command array. Subclass constructors fill it, and the getter
/// returns the array itself, not a copy.
/// </summary>
public class CommanderAttackPatternBase
{
    protected CommanderCommands[] m_pCommandOrder;

    public CommanderCommands[] GetCommandOrder()
    {
        return m_pCommandOrder;
    }
}
