/*
 * New-slot sub-screen of the save scroll, working on the NewMask child. Its New and back buttons
 * invoke the inherited NewSlot and GoBack fields. Activate shows the mask and focuses the New
 * button at frame end; Deactivate hides the mask.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MainMenuSaveSettingsNewScreen : MainMenuSaveSettingsScreen
{
    Transform m_pUI;
    public MainMenuSaveSettingsNewScreen(Transform pUI)
    {
        m_pUI = pUI.FindChild("NewMask");
        SetUpCallbacks();
    }

    private void SetUpCallbacks()
    {
        Transform pButtonParent = m_pUI.FindChild("Background/Buttons");

        Button pLoadButton = pButtonParent.FindChild("New/Background").GetComponent<Button>();
        // Calls the NewSlot field as it stands at click time, so when the owning scroll reassigns
        // it, no new listener is needed.
        pLoadButton.onClick.AddListener(() =>
        {
            NewSlot();
        });

        Button pBackButton = m_pUI.FindChild("Background/BackButton").GetComponent<Button>();
        pBackButton.onClick.AddListener(() =>
        {
            GoBack();
        });
    }

    private IEnumerator SelectFirstButton()
    {
        yield return new WaitForEndOfFrame();
        EventSystem.current.SetSelectedGameObject(m_pUI.FindChild("Background/Buttons/New/Background").gameObject);
    }

    public override void Activate()
    {
        m_pUI.gameObject.SetActive(true);

        CoroutineRunner.Execute(SelectFirstButton());
    }

    public override void Deactivate()
    {
        m_pUI.gameObject.SetActive(false);
    }
}
