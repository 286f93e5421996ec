/*
 * On construction, selects the first level's click area under the given scroll, adding a
 * SelectableButton so the highlight shows; it does nothing per frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class LevelSelectNavigationHighlightOnly : LevelSelectNavigation
{
    public LevelSelectNavigationHighlightOnly(Transform pScroll)
    {
        SelectFirstLevel(pScroll);
    }

    private void SelectFirstLevel(Transform pScroll)
    {
        Transform pClickArea = pScroll.FindChild("ScrollContents/1/ClickArea");

        // Added just to trigger highlight
        pClickArea.gameObject.AddComponent<SelectableButton>();

        EventSystem.current.SetSelectedGameObject(pClickArea.gameObject);
    }

    public override void Update(float fDelta) { }

}
