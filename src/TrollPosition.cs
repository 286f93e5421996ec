using UnityEngine;

public enum TrollPosition
{
    NO_WALL_VIEW,
    TOP,
    BOTTOM,
    OFF_SCREEN,
    KICKING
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
