/*
 * Gives each reachable level sign a selection listener. When a sign is selected, CentreOnLevel is
 * invoked with its index and the shop button is pointed down at that sign. Update does nothing, so
 * all the work happens in the constructor and the selection callbacks.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class LevelSelectNavigationShared : LevelSelectNavigation
{
    private Transform m_pTransform;
    private Button m_pShopButton;
    public LevelSelectNavigationShared(Transform pTransform, Button pShopButton)
    {
        m_pTransform = pTransform;
        m_pShopButton = pShopButton;
        SetUpLevelButtonListeners();
    }

    private void SetUpLevelButtonListeners()
    {
        SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
        int iMax = pSave.GetHighestLevelReached();
        Transform pSignPosts = m_pTransform.FindChild("ScrollView/ScrollContents/SignPosts");

        for (int i = 0; i < 50; ++i)
        {
            // Signs are named from 1, so signs 1 to iMax+1 get listeners; with iMax 3 the loop
            // handles i from 0 to 3, which names signs "1" to "4".
            if (i > iMax)
                return;

            Transform pSign = pSignPosts.FindChild((i+1).ToString());
            Transform pClickArea = pSign.FindChild("ClickArea");
            SelectableButton pSelectable = pClickArea.gameObject.AddComponent<SelectableButton>();

            // A for-loop variable is one variable shared by every iteration, so the lambda
            // captures this per-iteration copy; capturing i would see its value after the loop
            // ends.
            int iButtonIndex = i;
            pSelectable.OnSelected += (GameObject pSelected) => { OnLevelSelected(pSelected, iButtonIndex); };
        }
    }

    private void OnLevelSelected(GameObject pSelected, int iSelected)
    {
        CentreOnLevel(iSelected);
        SetShopNavigation(pSelected);
    }

    public override void Update(float fDelta) { }

    private void SetShopNavigation(GameObject pSelected)
    {
        // for whichever level we're at, we need to declare that the inventory
        // button should select that level on moving downwards

        Navigation pNavigation;
        pNavigation = new Navigation();
        // Explicit mode with only selectOnDown set leaves the shop button no up, left or right
        // target.
        pNavigation.mode = Navigation.Mode.Explicit;
        pNavigation.selectOnDown = pSelected.GetComponent<Button>();

        m_pShopButton.navigation = pNavigation;
    }
}
