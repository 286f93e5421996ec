/*
 * Always returns the no-selection variant and ignores the settings transform.
 */
using UnityEngine;

public class SettingsInitialSelectionResourceLocator
{
    public static SettingsInitialSelection GetSelection(Transform pSettings)
    {
        return new SettingsNoInitialSelection();
    }
}
