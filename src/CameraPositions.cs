/*
 * Names the camera's horizontal areas and gives the level's x limits and fixed camera values. Pan
 * and swipe commands share these values, along with string-to-area conversion.
 */
using UnityEngine;

public class CameraPositions
{
    public enum Areas
    {
        GAME_AREA,
        RIGHT,
        FAR_RIGHT,

        NUMBER_OF_POSITIONS
    }

    /// <summary>
    /// Entries are index-aligned with Areas, and ConvertStringToAreaEnum relies on that order.
    /// </summary>
    public static string[] AREA_STRINGS = new string[]
    {
        "GameArea",
        "Right",
        "FarRight"
    };

    public const int CAMERA_SPEED = 5;

    public const float LEFT_EXTREME = -4.7f;
    public const float RIGHT_EXTREME = 51.5f;
    public const float GAME_AREA = 1;

    public static Areas ConvertStringToAreaEnum(string strArea)
    {
        for (int iArea = 0; iArea < AREA_STRINGS.Length; ++iArea)
        {
            if(strArea == AREA_STRINGS[iArea])
            {
                return (Areas)iArea;
            }
        }

        // Unknown or null strings fall back to GAME_AREA.
        return Areas.GAME_AREA;
    }
}
