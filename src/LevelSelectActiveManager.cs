/*
 * Keeps only the nearby level select signs and backgrounds active by updating a button manager and
 * a background manager each frame, from the second Update call on.
 */
using UnityEngine;

public class LevelSelectActiveManager
{
    private LevelSelectBackgroundsActiveManager m_pBackgrounds;
    private LevelSelectButtonsActiveManager m_pSigns;
	private bool m_bFirstFramePassed = false;

    /// <summary>
    /// The children of pBackground are the backgrounds; pScroll supplies the scroll offset for the
    /// buttons.
    /// </summary>
    public LevelSelectActiveManager(Transform pBackground, LevelSelectButtonsActiveManager.ButtonOffset[] pButtons, Transform pScroll)
    {
        m_pBackgrounds = new LevelSelectBackgroundsActiveManager(pBackground);
        m_pSigns = new LevelSelectButtonsActiveManager(pButtons, pScroll);
    }

    public void Update()
    {
		//Hack to make sure initial disable calls don't mess up render order when rebaking
		if(!m_bFirstFramePassed)
		{
			m_bFirstFramePassed = true;
			return;
		}
	
        m_pSigns.Update();
        m_pBackgrounds.Update();
    }

}
