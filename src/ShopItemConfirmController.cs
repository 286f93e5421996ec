/*
 * Fills a purchase confirmation panel for one upgrade. Its text fields, icon and progress bar are
 * looked up once at construction. Each ShowUI call then clears the old progress chunks and fills
 * the panel with the chosen upgrade and sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopItemConfirmController
{
    private GameObject m_pGameObject = null;
    private Text m_pDescription = null;
    private Text m_pUpgradeType = null;
    private Text m_pCost = null;
    private Image m_pIcon = null;
    private ShopItemProgressBar m_pProgress = null;
    private GameObject m_pProgressChunkPrefab = null;

    public ShopItemConfirmController(GameObject pGameObject, GameObject pProgressChunkPrefab)
    {
        m_pGameObject = pGameObject;
        m_pProgressChunkPrefab = pProgressChunkPrefab;
        SetUpUI();
    }

    private void SetUpUI()
    {
        m_pDescription = m_pGameObject.transform.FindChild("Description").GetComponent<Text>();
        m_pUpgradeType = m_pGameObject.transform.FindChild("UpgradeType").GetComponent<Text>();
        m_pCost = m_pGameObject.transform.FindChild("PurchaseIcon/Price").GetComponent<Text>();
        m_pIcon = m_pGameObject.transform.FindChild("ThumbnailBorder/Thumbnail").GetComponent<Image>();
        // Child paths must exist under the panel; FindChild returns null otherwise and this setup
        // throws.
        m_pProgress = new ShopItemProgressBar(m_pGameObject.transform.FindChild("ProgressBar").gameObject, m_pProgressChunkPrefab);
    }

    public void ShowUI(AllUpgradeInfo.Upgrade pUpgrade, Sprite pIcon)
    {
        // SetUpProgressBar only appends chunks, so without this they would pile up across calls.
        m_pProgress.Clear();

        m_pDescription.text = pUpgrade.strName;
        m_pUpgradeType.text = pUpgrade.strSkillDescription;
        // Shows the plain price; unlike ShopItemController, the price is not coloured by
        // affordability.
        m_pCost.text = pUpgrade.iCost.ToString();
        m_pIcon.sprite = pIcon;

        // true makes the chunk at the upgrade's current level flash.
        m_pProgress.SetUpProgressBar(pUpgrade, true);
    }
}
