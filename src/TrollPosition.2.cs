/// <summary>
/// Five troll positions; Castle is 0 and so is the default value.
/// </summary>
public enum TrollPosition
{
    Castle,
    CastleBottom,
    CastleTop,
    Right,
    Kick,
}
