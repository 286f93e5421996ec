/*
 * Handles the back key for the pause menu: while the menu is visible, Escape closes the settings
 * screen if it is open and otherwise resumes the game.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PauseMenuNavigationAndroid : PauseMenuNavigation
{
    private PauseMenuController m_pPauseMenu;
    public PauseMenuNavigationAndroid(PauseMenuController pPauseMenu)
    {
        m_pPauseMenu = pPauseMenu;
    }

    public override void Update(float fDelta)
    {
        // Unity reports the Android back button as KeyCode.Escape.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (m_pPauseMenu.IsVisisble())
            {
                if (m_pPauseMenu.IsSettingsVisible())
                {
                    m_pPauseMenu.HideSettingsScreen();
                }
                else
                {
                   m_pPauseMenu.ResumeGame();
                }
            }
        }
    }
}
