/*
 * Strategy for what gets focus when settings open: one variant selects nothing, the other caches
 * the BackButton child at construction and hands it to the current EventSystem in Execute.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public abstract class SettingsInitialSelection
{
    public abstract void Execute();
}

public class SettingsNoInitialSelection : SettingsInitialSelection
{
    public override void Execute()
    {
    }
}

public class SettingsBackButtonInitialSelection : SettingsInitialSelection
{
    private GameObject m_pBackButton;

    public SettingsBackButtonInitialSelection(Transform pSettings)
    {
        m_pBackButton = pSettings.FindChild("BackButton").gameObject;
    }

    public override void Execute()
    {
        EventSystem.current.SetSelectedGameObject(m_pBackButton);
    }
}
