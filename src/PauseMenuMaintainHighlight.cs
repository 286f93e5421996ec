/*
 * Keeps something selected in the pause menu. On each Update where the selection is empty, it
 * selects the music toggle's handle while settings are shown, and the Resume button otherwise.
 * Both targets are found once, in the constructor.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PauseMenuMaintainHighlight
{
    private PauseMenuController m_pPauseMenu;
    private GameObject m_pPlayButton;
    private GameObject m_pMusicToggle;

    public PauseMenuMaintainHighlight(PauseMenuController pPauseMenu, Transform pTrans)
    {
        m_pPauseMenu = pPauseMenu;
        m_pPlayButton = pTrans.FindChild("Mask/Resume").gameObject;
        m_pMusicToggle = pTrans.FindChild("SettingsMask/Background/Music/Toggle/Slider/Head").gameObject;

    }

    public void Update()
    {
        if (EventSystem.current.currentSelectedGameObject == null)
        {
            if (m_pPauseMenu.IsSettingsVisible())
            {
                EventSystem.current.SetSelectedGameObject(m_pMusicToggle);
            }
            else
            {
                EventSystem.current.SetSelectedGameObject(m_pPlayButton);
            }
        }
    }

}
