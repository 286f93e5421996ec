/*
 * Marks the coin passed as trigger parameters as persistent; any other parameter type makes the
 * cast throw.
 */
using UnityEngine;

public class TutorialSetCoinAsPersistenAction : TutorialAction 
{
    public const string PERSISTENT_COIN_TYPE = "PersistentCoin";

    public override void DoAction(object pParams)
    {
        CoinController pCoin = (CoinController)pParams;

        pCoin.SetAsPersistent();
    }
}
