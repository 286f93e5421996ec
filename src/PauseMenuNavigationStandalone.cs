/*
 * Adds pause-button and cancel-button handling on top of selecting buttons by name, then runs
 * PauseMenuMaintainHighlight every frame so an empty selection is filled again.
 */
using UnityEngine;

public class PauseMenuNavigationStandalone : PauseMenuNavigationHighlight
{
    private PauseMenuController m_pPauseMenu;
    private PauseMenuMaintainHighlight m_pHighlight;

    public PauseMenuNavigationStandalone(PauseMenuController pPauseMenu, Transform pTrans)
        : base(pTrans)
    {
        m_pPauseMenu = pPauseMenu;
        m_pHighlight = new PauseMenuMaintainHighlight(pPauseMenu, pTrans);
    }

    public override void Update(float fDelta)
    {
        if (InputMapper.PauseButtonDown())
        {
            if (m_pPauseMenu.IsVisisble())
            {
                if (m_pPauseMenu.IsSettingsVisible())
                {
					// The pause button resumes even from settings, hiding that screen on the way.
					m_pPauseMenu.HideSettingsScreen();
                }

                m_pPauseMenu.ResumeGame(); 
				ClearHighlight();
            }
        }

        if (InputMapper.CancelButtonDown())
        {
            if (m_pPauseMenu.IsVisisble())
            {
                if (m_pPauseMenu.IsSettingsVisible())
                {
                    // Cancel steps back one layer, from settings to the main pause menu; it
                    // resumes only from the main pause menu.
                    m_pPauseMenu.HideSettingsScreen();
                }
                else
                {
                   m_pPauseMenu.ResumeGame();
                   ClearHighlight();
                }
            }
        }

        // This runs after the button checks on every frame, whether or not the menu is visible.
        m_pHighlight.Update();
    }
}
