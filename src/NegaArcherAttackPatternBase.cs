/// <summary>
/// Holds one attack pattern's command list, which each subclass fills in its constructor.
/// </summary>
public class NegaArcherAttackPatternBase
{
    protected NegaArcherCommands[] m_pCommandOrder;

    public NegaArcherAttackPatternBase()
    {
    }

    public NegaArcherCommands[] GetCommandOrder()
    {
        return m_pCommandOrder;
    }
}
