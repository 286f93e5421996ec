/*
 * Runs the level-select section. It finds the 50 sign posts under the scroll contents, wraps each
 * one in a LevelSelectButton, and sets stars, locked state and unlock animations from the current
 * save. Clicking a sign, or a navigation request, centres the scroll on that level through the
 * screen's ChangeTween delegate. On activation it scrolls to and selects the level chosen by
 * LevelSelectNavigation. Each frame it updates the navigation and every active button.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MainMenuLevelSelectScreen : MainMenuScreen
{
    /// <summary>
    /// Pairs a sign post's GameObject with the LevelSelectButton built for it, stored at that
    /// level's index.
    /// </summary>
    public class LevelSelectSign
    {
        public GameObject pGameObject;
        public LevelSelectButton pButtonScript;
        public LevelSelectSign(GameObject pGameObject, LevelSelectButton pButtonScript)
        {
            this.pGameObject = pGameObject;
            this.pButtonScript = pButtonScript;
        }
    }

    /// <summary>
    /// Sign posts are named "1" to "50", so index 0 is the sign named "1".
    /// </summary>
    public const int NUM_LEVELS = 50;
    public const int NUM_STARS_AVAILABLE = 3;
    private Sprite[] m_pStarImages;
    private LevelSelectSign[] m_pLevelButtons;
    private Transform m_pScrollView;
    private LevelSelectNavigation m_pNavigation;

    public MainMenuLevelSelectScreen(Transform pCanvas) : base(pCanvas)
    {
        // Constructor order matters: FindLevelButtons needs m_pScrollView, and SetUpLevelButtons
        // needs both the buttons and the star sprites.
        m_pScrollView = m_pCanvas.FindChild("ScrollView");
        FindLevelButtons();
        LoadStarImages();

        var shopButton = m_pCanvas.transform.FindChild("ShopScreenContainer/ShopButton/ClickArea").GetComponent<Button>();
        m_pNavigation = LevelSelectNavigationResourceLocator.GetNavigation(pCanvas, shopButton);
        m_pNavigation.CentreOnLevel += CentreScrollOnButton;

        SetUpLevelButtons();
    }

    void LoadStarImages()
    {
        // There is one sprite per star count from 0 to 3, loaded from resources named "0" to "3".
        m_pStarImages = new Sprite[4];

        for (int iIndex = 0; iIndex < 4; ++iIndex)
        {
            m_pStarImages[iIndex] = Resources.Load<Sprite>(iIndex.ToString());
        }
    }

    void FindLevelButtons()
    {
        // Cache some things for speed
        Transform pSignParent = m_pCanvas.FindChild("ScrollView/ScrollContents/SignPosts");
        Transform pLeaderboard = m_pCanvas.FindChild("LeaderboardContainer");
        ScrollRect pScrollView = m_pScrollView.GetComponent<ScrollRect>();
        GameObject pScrollPrefab = Resources.Load<GameObject>("LevelSelectScroll");

        // Init the level buttons
        m_pLevelButtons = new LevelSelectSign[NUM_LEVELS];
        for (int iIndex = 0; iIndex < NUM_LEVELS; ++iIndex)
        {
            Transform pSignTemp = pSignParent.FindChild((iIndex + 1).ToString());
            m_pLevelButtons[iIndex] = new LevelSelectSign(pSignTemp.gameObject, new LevelSelectButton(pSignTemp, pScrollView, pScrollPrefab, pLeaderboard));

            // The handler receives a level index and scrolls to that sign.
            m_pLevelButtons[iIndex].pButtonScript.OnClick += CentreScrollOnButton;
        }
    }

    void SetUpLevelButtons()
    {
        SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
        int iHighestLevelReached = pSave.GetHighestLevelReached();
        List<int> recentlyUnlockedLevels = pSave.GetRecentlyUnlockedLevels();


        for ( int iIndex = 0; iIndex < m_pLevelButtons.Length; ++iIndex )
        {
            GameObject pLevelSelectButton = m_pLevelButtons[iIndex].pGameObject;

            SetUpStarsOnLevel(iIndex, pLevelSelectButton);
            SetUpLockedState(iIndex, iHighestLevelReached, pLevelSelectButton, recentlyUnlockedLevels);
        }

        RemoveNavigationToLockedLevels(iHighestLevelReached);

        // Cleared only after every button has read it in the loop above.
        recentlyUnlockedLevels.Clear();
    }

    void SetUpLockedState(int iIndex, int iHighestLevelReached, GameObject pLevelSelectButton, List<int> pRecentlyUnlockedLevels)
    {
        LevelSelectButton pLevelSelectScript = m_pLevelButtons[iIndex].pButtonScript;

        // iHighestLevelReached is compared against the zero-based index, so a value of 4 unlocks
        // indices 0 to 4, the signs "1" to "5". Locked buttons get no animation at all.
        if ( iIndex <= iHighestLevelReached )
        {
            // Unlock the button
            pLevelSelectScript.Unlock();

            // Set the animations
            foreach ( int iLevel in pRecentlyUnlockedLevels )
            {
                if ( iLevel == iIndex )
                {
                    // Recently unlocked levels play the unlock animation instead of the plain
                    // unlocked one.
                    pLevelSelectScript.SetAnimation(new LevelSelectButtonUnlockAnimation(pLevelSelectButton.transform));
                    return; // Don't need to also set the other animation now
                }
            }

            // If we get here, this isn't a recently unlocked button
            pLevelSelectScript.SetAnimation(new LevelSelectButtonUnlockedAnimation(pLevelSelectButton.transform));
        }
    }

    void RemoveNavigationToLockedLevels(int iHighestLevelReached)
    {
        const int LAST_LEVEL = NUM_LEVELS - 1;

        // Do not remove navigation from the final level
        if (iHighestLevelReached < LAST_LEVEL)
        {
            // Get the button
            Button pLevelButton = m_pLevelButtons[iHighestLevelReached].pGameObject.transform.FindChild("ClickArea").GetComponent<Button>();

            // Remove navigation to the right
            Navigation pNav = pLevelButton.navigation;
            // The button is rebuilt with explicit navigation that copies left, up and down but
            // leaves right empty, so directional input can't move onto the first locked sign. With
            // 4 reached, sign "5" loses its right link.
            pLevelButton.navigation = new Navigation
            {
                mode = Navigation.Mode.Explicit,
                selectOnLeft = pNav.selectOnLeft,
                selectOnUp = pNav.selectOnUp,
                selectOnDown = pNav.selectOnDown
            };
        }
    }

    void SetUpStarsOnLevel(int iLevelIndex, GameObject pLevelButton)
    {
        // Figure out if we have stars
        SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
        SaveData.LevelResult pLevelResult = pSave.GetStarsForLevel(iLevelIndex);
        // The count of earned stars, from 0 to 3, indexes m_pStarImages directly.
        int iNumStars = 0;
        if (pLevelResult.bStar1) ++iNumStars;
        if (pLevelResult.bStar2) ++iNumStars;
        if (pLevelResult.bStar3) ++iNumStars;

        // Look for the Image component, since this is how the stars will show
        Transform pStarChild = pLevelButton.transform.FindChild("ClickArea/Stars");
        // Signs without a ClickArea/Stars child are left unchanged.
        if (pStarChild != null)
        {
            // Do the assigning
            var pStarImage = pStarChild.GetComponent<Image>();
            pStarImage.sprite = m_pStarImages[iNumStars];
        }
    }

    public override void Activate()
    {
        // Get the level to highlight
        int iLevelToHighlight = LevelSelectNavigation.GetLevelToHighlight();

        // Move to the sign
        ChangeTween(new LevelSelectMoveToLevelAnimation(m_pCanvas.FindChild("ScrollView"), iLevelToHighlight));

        // Select the current button
        EventSystem.current.SetSelectedGameObject(m_pLevelButtons[iLevelToHighlight].pGameObject.transform.FindChild("ClickArea").gameObject);
    }

    public override void Update(float fDelta)
    {
        m_pNavigation.Update(fDelta);
        // Hidden signs are skipped, so only active ones are updated.
        for (int i = 0; i < m_pLevelButtons.Length; ++i)
        {
            if (m_pLevelButtons[i].pGameObject.activeSelf)
            {
                m_pLevelButtons[i].pButtonScript.Update();
            }
        }
    }

    public void CentreScrollOnButton(int iButtonIndex)
    {
        ChangeTween(new LevelSelectMoveToLevelAnimation(m_pCanvas.FindChild("ScrollView"), iButtonIndex));
    }

    /// <summary>
    /// The controller does not scroll when this screen activates; Activate runs its own tween to
    /// the highlighted level instead.
    /// </summary>
    public override bool MoveToOnActivate()
    {
        return false;
    }
}
