/*
 * Draws an upgrade's level track as one instantiated chunk per level of its type. Chunks below the
 * upgrade's level are red. The chunk at that level flashes when requested and is otherwise brown,
 * and the rest are brown. Clear destroys every child of the bar, so callers clear before drawing
 * again.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.Events;

public class ShopItemProgressBar
{
    private GameObject m_pProgressBar = null;
    private GameObject m_pProgressChunkPrefab = null;

    public ShopItemProgressBar(GameObject pProgressBar, GameObject pProgressChunkPrefab)
    {
        m_pProgressBar = pProgressBar;
        m_pProgressChunkPrefab = pProgressChunkPrefab;
    }

    private static readonly Color PROGRESS_BROWN = new Color(0.79f, 0.55f, 0.16f);
    private static readonly Color PROGRESS_RED = new Color(0.75f, 0.03f, 0.03f);

    public void SetUpProgressBar(AllUpgradeInfo.Upgrade pUpgrade, bool bShowCurrentPurchaseEffect)
    {
        // The number of upgrades of the same type sets the number of chunks.
        int iMaxLevel = Singleton<AllUpgradeInfo>.Instance.GetNumberOfUpgradesOfType(pUpgrade);
        for(int i = 0; i < iMaxLevel; ++i)
        {
            GameObject pLevel = GameObject.Instantiate(m_pProgressChunkPrefab);
            pLevel.transform.SetParent(m_pProgressBar.transform, false);

            // iLevel is 1-based; e.g. iLevel 3 of 5 gives red chunks 0 and 1, chunk 2 flashing or
            // brown, and chunks 3 and 4 brown.
            int iCurrentUpgradeIndex = pUpgrade.pUpgradeEffect.iLevel - 1;

            if (i < iCurrentUpgradeIndex)
            {
                pLevel.GetComponent<Image>().color = PROGRESS_RED;
            }
            else if (bShowCurrentPurchaseEffect && i == iCurrentUpgradeIndex)
            {
                // The flashing chunk's colour is not set, so it keeps the prefab's colour.
                Animator pAnim = pLevel.GetComponent<Animator>();
                pAnim.enabled = true;
                pAnim.SetBool("bFlash", true);
            }
            else
            {
                pLevel.GetComponent<Image>().color = PROGRESS_BROWN;
            }
        }
    }

    public void Clear()
    {
        // Unity defers Destroy to the end of the frame, so the children remain during the rest of
        // this frame.
        foreach(Transform pTrans in m_pProgressBar.transform)
        {
            GameObject.Destroy(pTrans.gameObject);
        }
    }
}
