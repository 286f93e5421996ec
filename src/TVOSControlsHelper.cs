/*
 * Shifts a touch position by (-960, -540); e.g. (1000, 500) becomes (40, -40).
 */
using UnityEngine;

public class TVOSControlsHelper
{
    public TVOSControlsHelper()
    {
    }

    public static Vector2 NormaliseTouch(Vector2 pTouch)
    {
        return new Vector2(pTouch.x - 960f, pTouch.y - 540f);
    }
}
