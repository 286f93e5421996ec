/// <summary>
/// Two movement styles, with Jerky at 0 and Smooth at 1.
/// </summary>
public enum KingMoveTypes
{
    Jerky,
    Smooth,
}
