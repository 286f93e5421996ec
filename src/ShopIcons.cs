/*
 * Maps an upgrade icon name to its position in a fixed list of four.
 */
using UnityEngine;

public class ShopIcons
{
    private static string[] SHOP_ICONS = new string[]{ "DistanceUpgrade", "ArrowSpeedUpgrade", "ReloadSpeedUpgrade", "MoveSpeedUpgrade" };
    
    public static int IconNameToIndex(string strIconName)
    {
        for (int i = 0; i < SHOP_ICONS.Length; ++i)
        {
            // Exact, case-sensitive string comparison.
            if (strIconName == SHOP_ICONS[i])
            {
                return i;
            }
        }

        // Unknown names fall back to 0, the same result as "DistanceUpgrade".
        return 0;
    }
}
