/*
 * Swappable shop-button behaviour: subclasses raise OpenShop to open the shop or ChangeClickAction
 * to hand over to another action; both start as empty delegates, so they can be invoked without a
 * null check.
 */
using UnityEngine;

public abstract class ShopControllerClickAction
{
    public System.Action<ShopControllerClickAction> ChangeClickAction = delegate
    {
    };

    public System.Action OpenShop = delegate
    {
    };

    public abstract void Update();

    public abstract void OnClick();
}
