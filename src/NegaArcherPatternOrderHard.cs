/// <summary>
/// The hard difficulty lists NegaArcherAttackPattern8, 9, 10 and 11; each construction builds fresh
/// pattern instances.
/// </summary>
public class NegaArcherPatternOrderHard : NegaArcherPatternOrderBase {
    public NegaArcherPatternOrderHard()
    {
        m_PatternOrder = new NegaArcherAttackPatternBase[]
        {
            new NegaArcherAttackPattern8(),
            new NegaArcherAttackPattern9(),
            new NegaArcherAttackPattern10(),
            new NegaArcherAttackPattern11()
        };
    }
}
