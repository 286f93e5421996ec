/*
 * Builds the time-trial layout: the regular set plus a fast-forward control, seven components in
 * all. As in the regular layout, the weapon bar is built from the scene's PlayerController and the
 * current level.
 */
using UnityEngine;

public class UIGameTypeTimeChallenge : UIGameType
{

	public UIGameTypeTimeChallenge ()
    {
        m_pComponents = new UIComponent[7];
        m_pComponents[0] = new UICastleHealthComponent();
        m_pComponents[1] = new UICoinComponent();
        m_pComponents[2] = new UIEnemyUIBarComponent();
        m_pComponents[3] = UIComponentPauseResourceLocator.GetComponent();
        m_pComponents[4] = UIComponentFastForwardResourceLocator.GetComponent();
        m_pComponents[5] = new UIStarInfoComponent();

        PlayerController pPlayerController = GameObject.FindObjectOfType<PlayerController>();
        LevelData.Level pCurrentLevel = Singleton<LevelData>.Instance.GetCurrentLevel();
        m_pComponents[6] = UIComponentWeaponBarResourceLocator.GetWeaponBar(pPlayerController, pCurrentLevel);
    }
}
