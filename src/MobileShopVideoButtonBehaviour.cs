/*
 * Shop video button behaviours. The mobile one shows an ad through AdsManager and grants 100 coins
 * when it succeeds; the other hides its button.
 */
using UnityEngine;
using UnityEngine.Advertisements;

using UnityEngine.UI;

public class MobileShopVideoButtonBehaviour : ShopVideoButtonBehaviour
{
    public MobileShopVideoButtonBehaviour()
    {
    }

    public override void OnClick()
    {
        // The handlers are assigned rather than added, replacing any earlier ones, before ShowAd
        // runs.
        MonoSingleton<AdsManager>.Instance.OnUnableToShowVideo = OnFail;
        MonoSingleton<AdsManager>.Instance.OnVideoWatchSuccessful = OnSuccess;
        MonoSingleton<AdsManager>.Instance.ShowAd();
    }

    private void OnFail()
    {
        Debug.Log("Ad watch failed");
    }

    private void OnSuccess()
    {
        SaveData pCurrentSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
        // Adds and saves the coins before notifying OnAddWatchSuccess listeners.
        pCurrentSave.IncrementCoinAndSave(100);
        OnAddWatchSuccess();
    }
}

public class NoShopVideoButtonBehaviour : ShopVideoButtonBehaviour
{
    /// <summary>
    /// Hides the button at construction; OnClick stays the base no-op.
    /// </summary>
    public NoShopVideoButtonBehaviour(GameObject pObject)
    {
        pObject.SetActive(false);
    }
}
