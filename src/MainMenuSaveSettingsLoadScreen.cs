/*
 * Load sub-screen of the save scroll, working on the LoadMask child. Its Load, Delete and back
 * buttons invoke the inherited LoadSlot, DeleteSlot and GoBack fields. Activate shows the mask and
 * focuses the Load button at frame end; Deactivate hides the mask.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MainMenuSaveSettingsLoadScreen : MainMenuSaveSettingsScreen
{
    Transform m_pUI;

    public MainMenuSaveSettingsLoadScreen(Transform pUI)
    {
        m_pUI = pUI.FindChild("LoadMask");
        SetUpCallbacks();
    }

    private void SetUpCallbacks()
    {
        Transform pButtonParent = m_pUI.FindChild("Background/Buttons");

        Button pLoadButton = pButtonParent.FindChild("Load/Background").GetComponent<Button>();
        // The lambda reads the field at click time, so handlers that MainMenuSaveSettings assigns
        // or blanks later take effect without rewiring the button.
        pLoadButton.onClick.AddListener(() =>
        {
            LoadSlot();
        });

        Button pDeleteButton = pButtonParent.FindChild("Delete/Background").GetComponent<Button>();
        pDeleteButton.onClick.AddListener(() =>
        {
            DeleteSlot();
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
        EventSystem.current.SetSelectedGameObject(m_pUI.FindChild("Background/Buttons/Load/Background").gameObject);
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
