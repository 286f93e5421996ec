/*
 * Runs the blacksmith shop screen: it lists the upgrades that are unlocked and not yet bought,
 * sorted by cost, builds one row per upgrade, and handles the buy-then-confirm flow. Start wires
 * the open, close, buy and populate events into ShopMenuNavigation and the confirm popup's
 * ConfirmClicked into BuyAfterConfim, then installs the loading click action. The shop button's
 * click and each frame's Update go to the current ShopControllerClickAction, which can open the
 * shop or replace itself. Closing clears "bShow" first and only deactivates the screen when the
 * close animation reports completion.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ShopController : MonoBehaviour
{
    /// <summary>
    /// Each item row is 300 units tall; the pane height and the item positions both use this
    /// value.
    /// </summary>
    public const int ITEM_HEIGHT = 300;

    /// <summary>
    /// Random.Range with int bounds excludes the maximum, so BuyAfterConfim picks index 0 to 2 from
    /// these lines.
    /// </summary>
    public static string[] BLACKSMITH_BUY_TALK = new string[3] { "If I had a loyalty scheme you'd have enough points for a keyring by now.", "Do you need the receipt? If so, wait for them to be invented.", "Business is booming since the invasion...wish it happened more often." };

    public System.Action<List<ShopItemController>> OnScrollPopulated = delegate
    {
    };

    public System.Action<ConfirmPopupController> OnBuyClicked = delegate
    {
    };

    public System.Action OnOpenClicked = delegate
    {
    };

    public System.Action OnCloseClicked = delegate
    {
    };

    /// <summary>
    /// Prefab cloned once per listed upgrade by LoadItemImages.
    /// </summary>
    public GameObject SHOP_ITEM;

    /// <summary>
    /// Handed to every ShopItemController as it is built.
    /// </summary>
    public GameObject SHOP_ITEM_PROGRESS;

    private Animator m_pAnimator;

    /// <summary>
    /// Filtered, cost-sorted upgrades; index i here matches row i in m_pItems, which BuyClicked
    /// relies on.
    /// </summary>
    private List<AllUpgradeInfo.Upgrade> m_pUpgradeInfo;

    private BlackSmithAnimationController m_pBlackSmithAnimation;

    private List<ShopItemController> m_pItems;

    private Animator m_pSoldOutAnim;

    private ConfirmPopupController m_pConfirmPopup;

    private Transform m_pShopTransform;

    private ShopMenuNavigation m_pShopNav;

    private ShopControllerClickAction m_pClickAction;

    private void Start()
    {
        m_pAnimator = GetComponent<Animator>();
        m_pShopTransform = base.transform.FindChild("ShopScreen");
        m_pBlackSmithAnimation = m_pShopTransform.FindChild("BlackSmithContainer/BlackSmith").GetComponent<BlackSmithAnimationController>();
        m_pSoldOutAnim = m_pShopTransform.FindChild("ItemBackground/SoldOut").GetComponent<Animator>();
        m_pConfirmPopup = m_pShopTransform.FindChild("ItemBackground/ConfirmPopUp").GetComponent<ConfirmPopupController>();
        m_pShopNav = new ShopMenuNavigation(m_pShopTransform, this);
        OnScrollPopulated += m_pShopNav.OnScrollPopulated;
        OnBuyClicked += m_pShopNav.OnBuyClicked;
        OnCloseClicked += m_pShopNav.OnCloseClicked;
        OnOpenClicked += m_pShopNav.OnOpenClicked;
        m_pConfirmPopup.ConfirmClicked += BuyAfterConfim;
        // Update dereferences m_pClickAction, so it is installed here; Unity runs Start before the
        // first Update.
        SwitchOpenClickAction(new ShopControllerLoadingClickAction(base.transform.FindChild("ShopButton")));
    }

    private List<AllUpgradeInfo.Upgrade> RemovePurchasedAndInvalidUpgrades(List<AllUpgradeInfo.Upgrade> pAllUpgrade)
    {
        List<AllUpgradeInfo.Upgrade> pListed = new List<AllUpgradeInfo.Upgrade>();
        SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
        foreach (AllUpgradeInfo.Upgrade pUpgrade in pAllUpgrade)
        {
            // Upgrades whose effect level is 0, or that are already bought, are never listed.
            if (pUpgrade.pUpgradeEffect.iLevel == 0 || pSave.HasUpgradeBeenPurchased(pUpgrade))
            {
                continue;
            }
            // Every unlock condition must hold, and the first unmet one stops the check; an empty
            // condition list counts as unlocked.
            if (pUpgrade.pUnlockConditions.Count > 0)
            {
                bool bUnlocked = true;
                foreach (AllUpgradeInfo.UnlockCondition pUnlockCondition in pUpgrade.pUnlockConditions)
                {
                    if (!pSave.IsUnlockConditionMet(pUnlockCondition.strType, pUnlockCondition.strValue))
                    {
                        bUnlocked = false;
                        break;
                    }
                }
                if (bUnlocked)
                {
                    pListed.Add(pUpgrade);
                }
            }
            else
            {
                pListed.Add(pUpgrade);
            }
        }
        // An empty result turns on the sold-out animation.
        if (pListed.Count == 0)
        {
            m_pSoldOutAnim.gameObject.SetActive(true);
            m_pSoldOutAnim.SetBool("bSoldOut", true);
        }
        return pListed;
    }

    private void Update()
    {
        m_pClickAction.Update();
    }

    private void SetSizeOfScrollPane()
    {
        Transform pPanel = m_pShopTransform.FindChild("ItemBackground/ScrollingItems/Panel");
        RectTransform pPanelRect = pPanel.GetComponent<RectTransform>();
        // Height is 300 per upgrade, so 4 upgrades give 1200, and the panel is moved down by half
        // that, to −600.
        pPanelRect.sizeDelta = new Vector2(pPanelRect.sizeDelta.x, ITEM_HEIGHT * m_pUpgradeInfo.Count);
        pPanelRect.anchoredPosition = new Vector2(0f, -pPanelRect.sizeDelta.y / 2f);
    }

    private void LoadItemImages()
    {
        m_pItems = new List<ShopItemController>();
        Transform pPanel = m_pShopTransform.FindChild("ItemBackground/ScrollingItems/Panel");
        for (int i = 0; i < m_pUpgradeInfo.Count; i++)
        {
            GameObject pItemObject = UnityEngine.Object.Instantiate(SHOP_ITEM);
            pItemObject.transform.SetParent(pPanel, false);
            // Each new row becomes the first sibling, so the hierarchy order is the reverse of the
            // list order.
            pItemObject.transform.SetAsFirstSibling();
            RectTransform pItemRect = pItemObject.GetComponent<RectTransform>();
            // Row i is centred half a row below its top edge: i = 0 sits at −150, i = 2 at −750.
            pItemRect.anchoredPosition = new Vector2(pItemRect.anchoredPosition.x, -(i * ITEM_HEIGHT) - 150);
            // The index i becomes the row's button index passed back to BuyClicked.
            ShopItemController pItem = new ShopItemController(pItemObject, m_pUpgradeInfo[i], i, SHOP_ITEM_PROGRESS);
            pItem.BuyClicked += BuyClicked;
            m_pItems.Add(pItem);
        }
    }

    public void ShopButtonClick()
    {
        m_pClickAction.OnClick();
    }

    private void ShowShop()
    {
        // Listeners are told first, then the screen is activated and rows rebuilt before the open
        // animation starts.
        OnOpenClicked();
        SetActive(bActive: true);
        RefreshItems(bLoadImages: true);
        m_pAnimator.SetBool("bShow", true);
        Singleton<GameTracker>.Instance.SendEvent("ShopButtonClick");
    }

    private void SetActive(bool bActive)
    {
        m_pShopTransform.gameObject.SetActive(bActive);
    }

    public bool IsOpen()
    {
        // Reads the animator flag, so it turns false the moment CloseShop runs, before the close
        // animation ends.
        return m_pAnimator.GetBool("bShow");
    }

    public void CloseShop()
    {
        m_pAnimator.SetBool("bShow", false);
        if (m_pConfirmPopup.IsShowing())
        {
            m_pConfirmPopup.Hide();
        }
        OnCloseClicked();
    }

    public void OnCloseAnimComplete()
    {
        // Skipped if the shop was reopened while closing, so the screen stays active.
        if (!m_pAnimator.GetBool("bShow"))
        {
            SetActive(bActive: false);
        }
    }

    private void RemoveOldItems()
    {
        if (m_pItems == null)
        {
            return;
        }
        for (int i = 0; i < m_pItems.Count; i++)
        {
            m_pItems[i].Destroy();
        }
        // Nulled so a second call returns early; between this and LoadItemImages, m_pItems is
        // null.
        m_pItems = null;
    }

    private void RefreshItems(bool bLoadImages)
    {
        // Order matters: the list is filtered, old rows destroyed, then sorted by ascending cost
        // before rows are built, so row indices follow cost order. List.Sort is not stable, so
        // equal costs may come out in any order.
        m_pUpgradeInfo = RemovePurchasedAndInvalidUpgrades(Singleton<AllUpgradeInfo>.Instance.GetData());
        RemoveOldItems();
        m_pUpgradeInfo.Sort((AllUpgradeInfo.Upgrade a, AllUpgradeInfo.Upgrade b) => a.iCost.CompareTo(b.iCost));
        RefreshCoinAmount();
        if (bLoadImages)
        {
            SetSizeOfScrollPane();
            LoadItemImages();
        }
        // When bLoadImages is false, m_pItems was just nulled and listeners receive null.
        OnScrollPopulated(m_pItems);
    }

    public void RefreshCoinAmount()
    {
        SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
        Transform pCoinText = m_pShopTransform.FindChild("CoinUI/Text");
        pCoinText.GetComponent<Text>().text = pSave.GetCoinAmount().ToString();
    }

    private void UpdateSpeechBubble(string strText)
    {
        Transform pBubble = m_pShopTransform.FindChild("BlackSmithContainer/BlackSmith/SpeechBubble");
        ShopSpeechBubbleController pSpeechBubble = pBubble.GetComponent<ShopSpeechBubbleController>();
        pSpeechBubble.ShowText(strText);
    }

    public void BuyClicked(int iButtonIndex)
    {
        // Clicks are ignored while the confirm popup is up.
        if (!m_pConfirmPopup.IsShowing())
        {
            SceneAudio.GetInstance().PlayAudioIfNotPlaying(SoundEffectPaths.MUMBLE);
            string strFunnyDescription = m_pUpgradeInfo[iButtonIndex].strFunnyDescription;
            // The description bubble shows even when the player cannot pay; with 250 coins and a
            // cost of 300, no popup opens.
            UpdateSpeechBubble(strFunnyDescription);
            SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
            if (pSave.GetCoinAmount() >= m_pUpgradeInfo[iButtonIndex].iCost)
            {
                m_pConfirmPopup.Show(m_pUpgradeInfo[iButtonIndex], m_pItems[iButtonIndex].GetIcon());
                OnBuyClicked(m_pConfirmPopup);
            }
        }
    }

    private void BuyAfterConfim(AllUpgradeInfo.Upgrade pUpgradeToBuy)
    {
        SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.BUY, SceneAudio.PLATFORM_SOUND_EFFECT);
        SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
        // The purchase goes through the save data; the rebuild that follows drops the bought
        // upgrade through the purchase filter and refreshes the coin text.
        pSave.PurchaseUpgrade(pUpgradeToBuy.strName, pUpgradeToBuy.strWeapon, pUpgradeToBuy.pUpgradeEffect, pUpgradeToBuy.iCost);
        m_pBlackSmithAnimation.PlayCraftAnim();
        RefreshItems(bLoadImages: true);
        UpdateSpeechBubble(BLACKSMITH_BUY_TALK[UnityEngine.Random.Range(0, BLACKSMITH_BUY_TALK.Length)]);
    }

    public ConfirmPopupController GetPopUp()
    {
        return m_pConfirmPopup;
    }

    public void SwitchOpenClickAction(ShopControllerClickAction pClickAction)
    {
        m_pClickAction = pClickAction;
        // The new action gets this method as its ChangeClickAction handler, so it can install a
        // successor the same way.
        m_pClickAction.ChangeClickAction += SwitchOpenClickAction;
        m_pClickAction.OpenShop += ShowShop;
    }
}
