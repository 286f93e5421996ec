using UnityEngine;

/// <summary>
/// Castle is 0, so an unset field reads as Castle. Kick is 4.
/// </summary>
public enum TrollPosition
{
    NO_WALL_VIEW,
    TOP,
    BOTTOM,
    OFF_SCREEN,
    KICKING,

    Castle          = NO_WALL_VIEW,
    CastleBottom    = TOP,
    CastleTop       = BOTTOM,
    Right           = OFF_SCREEN,
    Kick            = KICKING,
    // The dying troll walks off, away from the wall, before its death animation.
    End             = OFF_SCREEN
}

public class TrollPositions
{
    /// <summary>
    /// Indexed by (int)TrollPosition, so entries must stay in the same order as the enum.
    /// </summary>
    public static Vector2[] POSITIONS = 
    {
        new Vector2(7.5f, 0),
        new Vector2(7.5f, -1.5f),
        new Vector2(7.5f, 1.5f),
        new Vector2(16, 0),
        new Vector2(10,0)
    };
}
