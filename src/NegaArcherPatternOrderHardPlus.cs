/// <summary>
/// Lists the same first three patterns as the hard order, 8, 9 and 10, but ends with
/// NegaArcherAttackPattern3 instead of 11.
/// </summary>
public class NegaArcherPatternOrderHardPlus : NegaArcherPatternOrderBase {
    public NegaArcherPatternOrderHardPlus()
    {
        m_PatternOrder = new NegaArcherAttackPatternBase[]
        {
            new NegaArcherAttackPattern8(),
            new NegaArcherAttackPattern9(),
            new NegaArcherAttackPattern10(),
            new NegaArcherAttackPattern3()
        };
    }
}
