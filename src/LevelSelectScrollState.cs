/*
 * Answers whether any scroll or settings panel is up, and closes them, by finding each kind of
 * object in the scene.
 */
using UnityEngine;

// This class is just a wrapper that isolates the ScrollController, which controls the generic scrolls,
// and the audio, save and resolution settings panels.
// This class provides a single point of query.
public class LevelSelectScrollState
{
    public bool AreAnyScrollsActive()
    {
        // The scroll controller counts only while IsActive is true, but each settings panel counts
        // just by existing in the scene; the first match returns true.
        ScrollController pCondition = Object.FindObjectOfType<ScrollController>();
        if (pCondition != null &&
            pCondition.IsActive())
        {
            return true;
        }

        MainMenuAudioSettings pAudioSettings = Object.FindObjectOfType<MainMenuAudioSettings>();
        if (pAudioSettings != null)
        {
            return true;
        }

        MainMenuSaveSettings pSettings = Object.FindObjectOfType<MainMenuSaveSettings>();
        if (pSettings != null)
        {
            return true;
        }

        MainMenuResolutionSettings pResolutionSettings = Object.FindObjectOfType<MainMenuResolutionSettings>();
        if (pResolutionSettings != null)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// The back-button handler calls this; it passes true through to the scroll controller.
    /// </summary>
    public void CloseAllScrollsWithSignReselection()
    {
        CloseAllScrolls(true);
    }

    /// <summary>
    /// Unlike the query, this does not stop early: every panel it finds is closed in the same call.
    /// </summary>
    public void CloseAllScrolls(bool bSignReselection = false)
    {
        ScrollController pScrollControl = Object.FindObjectOfType<ScrollController>();
        if (pScrollControl != null &&
            pScrollControl.IsActive() == true)
        {
            // The reselection flag reaches only the scroll controller; the settings panels close
            // the same way whatever its value.
            pScrollControl.CloseScroll(bSignReselection);
        }

		MainMenuAudioSettings pAudioSettings = Object.FindObjectOfType<MainMenuAudioSettings>();
		if (pAudioSettings != null)
		{
            pAudioSettings.Close();
		}

		MainMenuSaveSettings pSettings = Object.FindObjectOfType<MainMenuSaveSettings>();
        if(pSettings != null)
        {
            pSettings.OnBackClicked();
        }

        MainMenuResolutionSettings pResolutionSettings = Object.FindObjectOfType<MainMenuResolutionSettings>();
        if (pResolutionSettings != null)
        {
            pResolutionSettings.Close();
        }
    }
}
