/*
 * Click action used while prefabs are still loading. It disables the shop button and shows a
 * loading indicator, and checks PrefabPreloader on every Update. Once all load threads finish, it
 * restores the button, hides the indicator and hands over to ShopControllerOpenClickAction.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ShopControllerLoadingClickAction : ShopControllerClickAction
{
    private Button m_pShopButton = null;
    private GameObject m_pLoading = null;

    public ShopControllerLoadingClickAction(Transform pShopButton)
    {
        m_pShopButton = pShopButton.FindChild("ClickArea").GetComponent<Button>();
        m_pShopButton.interactable = false;
        m_pLoading = pShopButton.FindChild("Loading").gameObject;
        m_pLoading.SetActive(true);
    }

    public override void Update()
    {
        if (Singleton<PrefabPreloader>.Instance.AreAllLoadThreadsComplete())
        {
            OnComplete();
        }
    }

    private void OnComplete()
    {
        // Captures the selection before the button changes state, so it can be restored below.
        GameObject pSelectedObject = EventSystem.current.currentSelectedGameObject;

        m_pShopButton.interactable = true;
        m_pLoading.SetActive(false);

        if (m_pShopButton.gameObject == pSelectedObject)
        {
            // Selects the button again if it was already selected, now that it is interactable.
            EventSystem.current.SetSelectedGameObject(pSelectedObject);
        }

        ChangeClickAction(new ShopControllerOpenClickAction());
    }

    /// <summary>
    /// Clicks do nothing while loading; the button is also non-interactable.
    /// </summary>
    public override void OnClick()
    {
    }
}
