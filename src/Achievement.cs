/// <summary>
/// Names nineteen achievements, numbered 0 to 18 in declaration order, so inserting a member
/// renumbers every later one.
/// </summary>
public enum Achievement
{
    CompleteLevel1,
    CompleteLevel10,
    CompleteLevel20,
    CompleteLevel30,
    CompleteLevel40,
    CompleteLevel50,
    BuyAllUpgrades,
    FullyUpgradeBow,
    FullyUpgradeSpear,
    FullyUpgradeCrossbow,
    Collect50Stars,
    Collect100Stars,
    Collect150Stars,
    HitEveryEnemyWithSpear,
    KnockHogOffDwarf,
    Defeat50Dwarves,
    UnlockTheSpear,
    CompleteNightLevel,
    Collect3StarsTimeLevel
}
