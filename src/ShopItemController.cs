/*
 * Builds one shop list entry for an upgrade. The constructor fills the icon, name, description and
 * price from the upgrade data and adds a non-flashing progress bar. The entry's Button reports
 * clicks through BuyClicked with the index given at construction. The coin balance is read once,
 * so the price colour reflects affordability only at build time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class ShopItemController
{
    private GameObject m_pGameObject = null;
    private AllUpgradeInfo.Upgrade m_pUpgradeInfo = null;

    /// <summary>
    /// Receives the entry's index, not the upgrade.
    /// </summary>
    public System.Action<int> BuyClicked = (i) => { };

    private int m_iButtonIndex = 0;
    private ShopItemProgressBar m_pProgressBar = null;
    private Image m_pIcon = null;
    
    public ShopItemController(GameObject pGameObject, AllUpgradeInfo.Upgrade pUpgradeInfo, int iButtonIndex, GameObject pProgressPrefab)
    {
        m_pGameObject = pGameObject;
        m_pUpgradeInfo = pUpgradeInfo;
        m_iButtonIndex = iButtonIndex;
        SetUpUI();
        SetUpProgressBar(pProgressPrefab);
    }

    /// <summary>
    /// Sheets searched in order for the icon sprite named by the upgrade.
    /// </summary>
    private static readonly string[] ICON_SPRITE_SHEETS = {
        "ShopIcons-0", "ShopIcons-1"
    };

    private void SetUpUI()
    {
        SaveData pCurrentSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
        int iSaveCoins = pCurrentSave.GetCoinAmount();

        m_pIcon = m_pGameObject.transform.FindChild("ThumbnailBorder/Thumbnail").GetComponent<Image>();
        LoadSpriteForImage(m_pIcon, m_pUpgradeInfo.strImage);

        Text pDescription = m_pGameObject.transform.FindChild("Description").GetComponent<Text>();
        pDescription.text = m_pUpgradeInfo.strName;

        Text pUpgradeType = m_pGameObject.transform.FindChild("UpgradeType").GetComponent<Text>();
        pUpgradeType.text = m_pUpgradeInfo.strSkillDescription;

        Text pCost = m_pGameObject.transform.FindChild("PurchaseIcon/Price").GetComponent<Text>();
        // E.g. 80 coins with a cost of 100 gives the rich text "<color=red>100</color>"; exactly
        // enough coins shows the plain number.
        if(iSaveCoins < m_pUpgradeInfo.iCost)
        {
            pCost.text = "<color=red>" + m_pUpgradeInfo.iCost + "</color>";
        }
        else
        {
            pCost.text = m_pUpgradeInfo.iCost.ToString();
        }

        Button pButton = m_pGameObject.GetComponent<Button>();
        // Listens on the Button on the entry's root object.
        pButton.onClick.AddListener(
            delegate()
            {
                // BuyClicked is read when the click happens, so a handler assigned after
                // construction is used.
                BuyClicked(m_iButtonIndex);
            }
        );
    }

    private void SetUpProgressBar(GameObject pProgressPrefab)
    {
        Transform pProgressBar = m_pGameObject.transform.FindChild("ProgressBar");
        m_pProgressBar = new ShopItemProgressBar(pProgressBar.gameObject, pProgressPrefab);
        // false: no flashing chunk in the list view.
        m_pProgressBar.SetUpProgressBar(m_pUpgradeInfo, false);
    }

    private void LoadSpriteForImage(Image pShopItem, string strSpriteName)
    {
        Sprite pSprite = HelperFuncs.GetSpriteInMultipackSpriteSheet(ICON_SPRITE_SHEETS, strSpriteName);
        RectTransform pTrans = (RectTransform)pShopItem.transform;
        // Sizes the image from the sprite's own pixel rect; e.g. a 120×90 sprite gets a sizeDelta
        // of 79.2×59.4.
        pTrans.sizeDelta = (pSprite.rect.size * ShopIconSize.GetMultiplier());
        pShopItem.sprite = pSprite;
    }

    public void Destroy()
    {
        // Destroys the entry's GameObject; this controller still holds the reference afterwards.
        GameObject.Destroy(m_pGameObject);
    }

    public GameObject GetGameObject()
    {
        return m_pGameObject;
    }

    public Sprite GetIcon()
    {
        // The sprite set in SetUpUI.
        return m_pIcon.sprite;
    }
}
