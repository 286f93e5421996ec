using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Each Update keeps one selection alive for the level select: it reselects a level sign when
/// nothing usable is selected, remembers the last sign, and skips the shop button's down link when
/// that link leads to an inactive object.
/// </summary>
public class LevelSelectMaintainHighlight : LevelSelectMaintainHighlightBehaviour
{
    private GameObject m_pPreviousSelectedLevel;
    private Transform m_pSignContainer;

    private InputMapping m_pInput;
    private GameObject m_pShopCloseButton;
    private Transform m_pScrollView;
    private LevelSelectScrollState m_pScrolls;
    private GameObject m_pShopOpenButton;

    /// <summary>
    /// Every lookup runs once, here, so the canvas, the shop container and the sign paths must
    /// already exist when this object is built.
    /// </summary>
    public LevelSelectMaintainHighlight()
    {
        GameObject pCanvas = GameObject.Find("LevelSelectCanvas");
        m_pSignContainer = pCanvas.transform.FindChild("ScrollView/ScrollContents/SignPosts");
        m_pInput = InputMappingResourceLocator.GetMapping();
        m_pShopCloseButton = GameObject.Find("ShopScreenContainer").transform.FindChild("ShopScreen/CloseButton").gameObject;
        m_pScrollView = GameObject.Find("LevelSelectCanvas").transform.FindChild("ScrollView");
        m_pScrolls = new LevelSelectScrollState();
        m_pShopOpenButton = pCanvas.transform.FindChild("ShopScreenContainer/ShopButton/ClickArea").gameObject;
    }

    public override void Update()
    {
        // A sign whose parent is inactive still counts as selected in the EventSystem, so it is
        // treated as if nothing were selected.
        if (EventSystem.current.currentSelectedGameObject == null || IsSignPostSelectedAndDisabled())
        {
            if (m_pInput.IsNavigationDown())
            {
                // This check comes before the scroll check so the shop's close button wins
                // whenever the shop is open.
                if (IsShopActive())
                {
                    // If the shop is active, and we get here, the selected item is the open close button.
                    SelectShopCloseButton();
                }
                else if(!m_pScrolls.AreAnyScrollsActive())
                {
                    // the second condition will be met if a scroll is open, and its play button is highlighted.
                    // we need to make sure we do not "Unhighlight" that play button needlessly.
                    SelectNearestLevel();
                }
            }
        }

        if (EventSystem.current.currentSelectedGameObject != null)
        {
            // Remember the last sign post that was selected.
            GameObject pSelected = EventSystem.current.currentSelectedGameObject;

            // A selection equal to the remembered sign is skipped, so the stored value only
            // changes when a different sign is picked.
            bool bPlayButton = pSelected == m_pPreviousSelectedLevel;
            bool bHasParent = pSelected.transform.parent != null;

            if (!bPlayButton && bHasParent)
            {
                bool bHasParentOfParent = pSelected.transform.parent.parent != null;

                // Only objects two levels under "SignPosts" (a sign's ClickArea) are stored.
                if (bHasParentOfParent && pSelected.transform.parent.parent.name == "SignPosts")
                {
                    m_pPreviousSelectedLevel = EventSystem.current.currentSelectedGameObject;
                }
            }
        }

        // When the shop button's down target is inactive, moving down would lead nowhere, so a
        // visible level is picked instead.
        if (EventSystem.current.currentSelectedGameObject == m_pShopOpenButton)
        {
            if (m_pInput.IsDownNavigationDown())
            {
                Button pButton = m_pShopOpenButton.GetComponent<Button>();
                if (pButton.navigation.selectOnDown != null)
                {
                    if (!pButton.navigation.selectOnDown.IsActive())
                    {
                        SelectNearestLevel();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Call only when something is selected, because the selection is dereferenced without a null
    /// check.
    /// </summary>
    private bool IsSignPostSelectedAndDisabled()
    {
        GameObject pSelected = EventSystem.current.currentSelectedGameObject;
        return pSelected.transform.parent != null &&
                pSelected.transform.parent.parent != null &&
                pSelected.transform.parent.parent.name == "SignPosts" &&
                pSelected.transform.parent.gameObject.activeSelf == false;
    }

    /// <summary>
    /// Picks the middle of the active signs, clamped to the highest level reached. For example, if
    /// signs 11 to 20 are active, (20-11)/2+11 = 15, minus one gives 14, and the sign selected is
    /// "15".
    /// </summary>
    private void SelectNearestLevel()
    {
        // Using the currently visible signs, we want to select the nearest playable level.

        // first active sign
        int iSelect1 = int.MinValue;

        // last active sign
        int iSelect2 = int.MaxValue;

        SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
        int iHighestLevelReached = pSave.GetHighestLevelReached();

        // there are 50 levels
        for (int i = 1; i <= 50; ++i)
        {
            // Each of the signs "1" to "50" must exist under the container, or FindChild returns
            // null and this line throws.
            if (m_pSignContainer.FindChild(i.ToString()).gameObject.activeSelf == true)
            {
                if (iSelect1 == int.MinValue)
                {
                    iSelect1 = i;
                }

                iSelect2 = i;
            }
        }

        // Without any active sign there is nothing to pick, so the selection is left as it is.
        if (iSelect1 == int.MinValue)
        {
            // pretty bad error state - just ignore this update
            return;
        }
        
        // half the difference between iselect2 and iselect1, and add iselect1
        int iMidpoint = ((iSelect2 - iSelect1) / 2) + iSelect1;

        // the actual mid point is just what we specified, without the added 1 for readability
        --iMidpoint;

        // clamp the midpoint to the highest level reached
        if (iMidpoint > iHighestLevelReached)
        {
            // The index is zero-based here, so the sign named iMidpoint+1 is the one that gets
            // selected and centred.
            iMidpoint = iHighestLevelReached;

            // The choice will be the highest level unlocked, so scroll this level to the middle.
            ChangeTween(new LevelSelectMoveToLevelAnimation(m_pScrollView, iMidpoint));
        }

        // select the one that should always be there
        EventSystem.current.SetSelectedGameObject(m_pSignContainer.FindChild((iMidpoint + 1).ToString() + "/ClickArea").gameObject);
    }
    
    private bool IsShopActive()
    {
        ShopController pShop = Object.FindObjectOfType<ShopController>();
        if ( pShop != null &&
             pShop.IsOpen())
        {
            return true;
        }

        return false;
    }

    private void SelectShopCloseButton()
    {
        EventSystem.current.SetSelectedGameObject(m_pShopCloseButton);
    }
}
