/// <summary>
/// Holds fixed sequences of weapon commands. Each subclass fills the array in its constructor, and
/// GetCommandOrder returns that same array, which is null for a bare base instance. ArrowMedium
/// fires an arrow, waits briefly, fires again and ends on a medium wait. BombEasy and Medium share
/// one five-step list: a bomb, a short wait, two bombs and a medium wait. BombMedium is one bomb
/// and a short wait, while Dummy and WaitPattern are each a single short wait. Hard runs 16 steps:
/// two arrows, four bombs, nine short waits and a closing medium wait.
/// </summary>
public class KingWeaponPattern
{
  protected KingWeaponCommands[] m_pCommandOrder;

  public KingWeaponPattern() { }

  public KingWeaponCommands[] GetCommandOrder()
  {
    return m_pCommandOrder;
  }
}

public class KingWeaponPatternArrowMedium : KingWeaponPattern
{
  public KingWeaponPatternArrowMedium()
  {
    m_pCommandOrder = new KingWeaponCommands[] {
      KingWeaponCommands.FireArrow, KingWeaponCommands.ShortWait,
      KingWeaponCommands.FireArrow, KingWeaponCommands.MediumWait
    };
  }
}

public class KingWeaponPatternBombEasy : KingWeaponPattern
{
  public KingWeaponPatternBombEasy()
  {
    m_pCommandOrder = new KingWeaponCommands[] {
      KingWeaponCommands.FireBomb, KingWeaponCommands.ShortWait,
      KingWeaponCommands.FireBomb, KingWeaponCommands.FireBomb, KingWeaponCommands.MediumWait
    };
  }
}

public class KingWeaponPatternBombMedium : KingWeaponPattern
{
  public KingWeaponPatternBombMedium()
  {
    m_pCommandOrder = new KingWeaponCommands[] {
      KingWeaponCommands.FireBomb, KingWeaponCommands.ShortWait
    };
  }
}

public class KingWeaponPatternDummy : KingWeaponPattern
{
  public KingWeaponPatternDummy()
  {
    m_pCommandOrder = new KingWeaponCommands[] { KingWeaponCommands.ShortWait };
  }
}

public class KingWeaponPatternHard : KingWeaponPattern
{
  public KingWeaponPatternHard()
  {
    m_pCommandOrder = new KingWeaponCommands[] {
      KingWeaponCommands.FireArrow, KingWeaponCommands.ShortWait, KingWeaponCommands.ShortWait, KingWeaponCommands.ShortWait, KingWeaponCommands.FireBomb,
      KingWeaponCommands.ShortWait, KingWeaponCommands.FireBomb, KingWeaponCommands.ShortWait, KingWeaponCommands.ShortWait, KingWeaponCommands.FireArrow,
      KingWeaponCommands.ShortWait, KingWeaponCommands.ShortWait, KingWeaponCommands.FireBomb, KingWeaponCommands.ShortWait, KingWeaponCommands.FireBomb, KingWeaponCommands.MediumWait
    };
  }
}

public class KingWeaponPatternMedium : KingWeaponPattern
{
  public KingWeaponPatternMedium()
  {
    m_pCommandOrder = new KingWeaponCommands[] {
      KingWeaponCommands.FireBomb, KingWeaponCommands.ShortWait, KingWeaponCommands.FireBomb, KingWeaponCommands.FireBomb, KingWeaponCommands.MediumWait
    };
  }
}

public class KingWeaponWaitPattern : KingWeaponPattern
{
  public KingWeaponWaitPattern()
  {
    m_pCommandOrder = new KingWeaponCommands[] { KingWeaponCommands.ShortWait };
  }
}
