/// <summary>
/// Troll orders in three groups: three walks, six idles or attacks, then five summons.
/// </summary>
public enum TrollCommand
{
    WalkWall,
    WalkRight,
    WalkCastleBottom,

    Idle,
    IdleRightArm,
    AttackClub,
    AttackDropKick,
    AttackHeadbutt,
    AttackKick,

    SummonDwarves,
    SummonPeasants,
    SummonExecutioners,
    SummonWizards,
    SummonHornBlower,
}
