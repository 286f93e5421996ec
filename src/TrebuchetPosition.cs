/// <summary>
/// Thirteen trebuchet positions: five initial, five forward, then CentreBack at 10, CastleWall and
/// Shield.
/// </summary>
public enum TrebuchetPosition
{
    InitialPos1,
    InitialPos2,
    InitialPos3,
    InitialPos4,
    InitialPos5,

    ForwardPos1,
    ForwardPos2,
    ForwardPos3,
    ForwardPos4,
    ForwardPos5,

    CentreBack,
    CastleWall,
    Shield,
}
