/*
 * Always builds the shared navigation, which wires up the level signs and the shop button's
 * downward link.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectNavigationResourceLocator
{
    public static LevelSelectNavigation GetNavigation(Transform pTransform, Button pShopButton)
    {
        return new LevelSelectNavigationShared(pTransform, pShopButton);
    }
}
