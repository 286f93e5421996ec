/*
 * The PauseTVOS input button resumes the game and clears the selection, without checking whether
 * the menu or its settings are visible.
 */
using UnityEngine;

public class PauseMenuNavigationTVOS : PauseMenuNavigationHighlight
{
    private PauseMenuController m_pPauseMenu;

    public PauseMenuNavigationTVOS(PauseMenuController pPauseMenu, Transform pTrans)
        : base(pTrans)
    {
        m_pPauseMenu = pPauseMenu;
    }

    public override void Update(float fDelta)
    {
        if (Input.GetButtonDown("PauseTVOS"))
        {
            m_pPauseMenu.ResumeGame();
            ClearHighlight();
        }
    }
}
