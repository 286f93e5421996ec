/// <summary>
/// Holds one difficulty's list of attack patterns, set by each subclass constructor;
/// GetPatternOrder returns that array itself, not a copy, or null if it was never set.
/// </summary>
public class NegaArcherPatternOrderBase
{
	//**********************************************
	protected NegaArcherAttackPatternBase[] m_PatternOrder;
	//**********************************************
	public NegaArcherPatternOrderBase()
	{
	}
	//**********************************************
	public NegaArcherAttackPatternBase[] GetPatternOrder()
	{
		return m_PatternOrder;
	}
}
