using UnityEngine;


/// <summary>
/// Fixed world positions for the archer; the index in this array is what matters, so keep the
/// order.
/// </summary>
public class NegaArcherPositions
{
    /// <summary>
    /// Labels repeat, e.g. two "BOTTOM BACK" and two "BOTTOM BALE" entries with different
    /// coordinates, so go by the index, not by the label.
    /// </summary>
    public static Vector2[] POSITIONS = new Vector2[]    
    {
        new Vector2(16.4f, -0.2f),          // BOTTOM BACK
        new Vector2(15.6f, 1.57f),          // BOTTOM FRONT
        new Vector2(16.35f, 2.9f),          // BOTTOM BALE
        new Vector2(15.7f, -2.15f),         // BOTTOM PUMPKIN

        new Vector2(16.84f, -3.3f),         // CENTRE BOTTOM 

        new Vector2(11.8f, 2.65f),          // CENTRE

        new Vector2(11.4f, -3.23f),         // FLAG

        new Vector2(11.84f, 0.8f),          // TOP FRONT
        new Vector2(12.05f, 0.33f),         // TOP BALE
        new Vector2(11.75f, -0.47f),        // TOP PUMPKIN

        new Vector2(14.6f, 2.87f),          // BALE FLAG

        new Vector2(11.6f, 3.02f),          // TOP BACK
        new Vector2(11.6f, -2.88f),         // BOTTOM BACK

        new Vector2(12.08f, -3.14f),        // BOTTOM BALE
        new Vector2(11.56f, 1.68f),         // TOWER TOP
        new Vector2(11.26f, -0.02f),        // TOWER MID
        new Vector2(11.08f, -1.67f)         // TOWER BOTTOM
    };
}
