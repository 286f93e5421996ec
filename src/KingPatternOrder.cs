/// <summary>
/// Lists attack patterns in order. Each subclass fills the array in its constructor, and
/// GetPatternOrder returns that same array, which stays null for a bare base instance.
/// BeforeTransform has one wander pattern, Easy has a transform pattern followed by a dash, Medium
/// has arrow then bomb, and Hard has a single pattern.
/// </summary>
public class KingPatternOrderBase
{
  protected KingAttackPatternBase[] m_PatternOrder;
  
  public KingPatternOrderBase() { }

  public KingAttackPatternBase[] GetPatternOrder()
  {
    return m_PatternOrder;
  }
}

public class KingPatternOrderBeforeTransform : KingPatternOrderBase
{
  public KingPatternOrderBeforeTransform()
  {
    m_PatternOrder = new KingAttackPatternBase[] { new KingAttackPatternWanderBeforeTransform() };
  }
}

public class KingPatternOrderEasy : KingPatternOrderBase
{
  public KingPatternOrderEasy()
  {
    m_PatternOrder = new KingAttackPatternBase[] { new KingTransformPattern(), new KingAttackPatternDash() };
  }
}

public class KingPatternOrderMedium : KingPatternOrderBase
{
  public KingPatternOrderMedium()
  {
    m_PatternOrder = new KingAttackPatternBase[] {
      new KingAttackPatternArrowMedium(),
      new KingAttackPatternBombMedium()
    };
  }
}

public class KingPatternOrderHard : KingPatternOrderBase
{
  public KingPatternOrderHard()
  {
    m_PatternOrder = new KingAttackPatternBase[] {
      new KingAttackPatternHard(),
    };
  }
}
