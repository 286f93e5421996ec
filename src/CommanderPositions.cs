/*
 * Fixed world positions for the commander's moves and for the enemies each charge spawns.
 */
using UnityEngine;

public class CommanderPositions
{
    /// <summary>
    /// Indexed by casting a CommanderPosition, so the entry order must follow that enum. Attack and
    /// ChargeRun both use the Shield entry.
    /// </summary>
    public static Vector2[] POSITIONS = new Vector2[]
    {
        new Vector2(16.4f, -0.2f),      //moveToChargePosition
        new Vector2(5.6f, -0.2f),       //moveToShieldPosition
        new Vector2(22.2f, -0.8f),      //moveTobackOfBehindKnightPosition
        new Vector2(21.2f, -0.8f)       //before move back forward position
    };

    /// <summary>
    /// Charge arrays pair index by index with the controller's enemy type arrays, so each needs one
    /// point per enemy: five, two, two and six.
    /// </summary>
    public static Vector2[] CHARGE_POSITIONS_FIVE = new Vector2[]
    {
        new Vector2(22.5f, 1.42f),
        new Vector2(21.25f, 0.4f),
        new Vector2(20f, -0.4f),
        new Vector2(21.25f, -1.2f),
        new Vector2(22.5f, -2.04f)
    };

    public static Vector2[] CHARGE_POSITIONS_EASY_PEASANTS = new Vector2[]
    {
        new Vector2(21.25f, 0.4f),
        new Vector2(21.25f, -1.2f)
    };

    public static Vector2[] CHARGE_POSITIONS_TWO = new Vector2[]
    {
        new Vector2(19.85f, 0.4f),
        new Vector2(19.85f, -1.2f)
    };

    public static Vector2[] CHARGE_POSITIONS_MEDIUM_DWARVES = new Vector2[]
    {
        new Vector2(21.5f, 1.42f),
        new Vector2(20.25f, 0.81f),
        new Vector2(21.25f, 0.4f),
        new Vector2(20f, -0.4f),
        new Vector2(21.25f, -1.2f),
        new Vector2(21.5f, -2.04f)
    };

}
