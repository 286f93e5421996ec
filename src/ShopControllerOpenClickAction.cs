/*
 * Click action used once loading is done: each click opens the shop, and Update does nothing.
 */
using UnityEngine;

public class ShopControllerOpenClickAction : ShopControllerClickAction
{
    public ShopControllerOpenClickAction()
    {
    }

    public override void Update()
    {
    }

    public override void OnClick()
    {
        OpenShop();
    }
}
