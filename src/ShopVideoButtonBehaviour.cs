/*
 * Base video button behaviour: OnClick does nothing, and OnAddWatchSuccess is a no-op until set.
 */
using System;

public class ShopVideoButtonBehaviour
{
    public Action OnAddWatchSuccess = ()=>{};

    public ShopVideoButtonBehaviour()
    {
    }

    public virtual void OnClick()
    {

    }
}
