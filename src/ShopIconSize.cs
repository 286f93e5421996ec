/*
 * Scale factor for shop icon sizes; GetMultiplier always returns 0.66.
 */
using UnityEngine;

public class ShopIconSize
{
    public ShopIconSize()
    {
    }

    public static float GetMultiplier()
    {
        return 0.66f;
    }
}
