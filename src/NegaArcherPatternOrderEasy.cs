/// <summary>
/// The easy difficulty lists two patterns, NegaArcherAttackPattern1 and NegaArcherAttackPattern2.
/// </summary>
public class NegaArcherPatternOrderEasy : NegaArcherPatternOrderBase {
    public NegaArcherPatternOrderEasy()
    {
        m_PatternOrder = new NegaArcherAttackPatternBase[]
        {
            new NegaArcherAttackPattern1(),
            new NegaArcherAttackPattern2()
        };
    }
}
