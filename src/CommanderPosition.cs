/// <summary>
/// Four commander positions, with CentreBack at 0 as the default value.
/// </summary>
public enum CommanderPosition
{
    CentreBack,
    CastleWall,
    Shield,
    BehindKnight,
}
