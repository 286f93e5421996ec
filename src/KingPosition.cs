/// <summary>
/// Six king positions: three named places, three jump points and Random.
/// </summary>
public enum KingPosition
{
    CentreBack,
    CastleWall,
    JumpPos1,
    JumpPos2,
    JumpPos3,
    Random,
}
