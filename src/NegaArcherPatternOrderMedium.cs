/// <summary>
/// The medium difficulty lists NegaArcherAttackPattern7, 6, 5 and 4, in descending pattern number.
/// </summary>
public class NegaArcherPatternOrderMedium : NegaArcherPatternOrderBase {
    public NegaArcherPatternOrderMedium()
    {
        m_PatternOrder = new NegaArcherAttackPatternBase[]
        {
            new NegaArcherAttackPattern7(),
            new NegaArcherAttackPattern6(),
            new NegaArcherAttackPattern5(),
            new NegaArcherAttackPattern4()
        };
    }
}
