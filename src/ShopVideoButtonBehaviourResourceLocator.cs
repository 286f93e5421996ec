/*
 * Chooses the shop video button behaviour; GetBehaviour always returns NoShopVideoButtonBehaviour,
 * which hides the given button.
 */
using UnityEngine;

public class ShopVideoButtonBehaviourResourceLocator
{
    public ShopVideoButtonBehaviourResourceLocator()
    {
    }

    public static ShopVideoButtonBehaviour GetBehaviour(GameObject pButton)
    {
        return new NoShopVideoButtonBehaviour(pButton);
    }
}
