/*
 * Selects pause-menu buttons by name, looking first under "Mask" and then under
 * "SettingsMask/Background", and lets subclasses clear the selection.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;

public class PauseMenuNavigationHighlight : PauseMenuNavigation
{
    private Transform m_pPauseMenu;

    public PauseMenuNavigationHighlight(Transform pPauseMenu)
    {
        m_pPauseMenu = pPauseMenu;
    }

    public override void SelectButton(string strButtonName)
    {
        Transform pButtons = m_pPauseMenu.FindChild("Mask");
        Transform pButton = pButtons.FindChild(strButtonName);
        // The first container with a match wins; a name found in neither does nothing and leaves
        // the current selection unchanged.
        if (pButton != null)
        {
            CoroutineRunner.Execute(SelectButtonNextFrame(pButton.gameObject));
            return;
        }

        Transform pSettingsButtons = m_pPauseMenu.FindChild("SettingsMask/Background");
        Transform pSettingsButton = pSettingsButtons.FindChild(strButtonName);
        if (pSettingsButton != null)
        {
            CoroutineRunner.Execute(SelectButtonNextFrame(pSettingsButton.gameObject));
            return;
        }
    }

    IEnumerator SelectButtonNextFrame(GameObject pButton)
    {
        // Deferring to the end of the frame lets this selection land after anything else chosen
        // earlier in the frame.
        yield return new WaitForEndOfFrame();
        EventSystem.current.SetSelectedGameObject(pButton);
    }

    protected void ClearHighlight()
	{
		EventSystem.current.SetSelectedGameObject(null);
    }

    public override void Update(float fDelta)
    {
    }
}
