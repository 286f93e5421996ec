/*
 * Builds the regular layout's six components. The weapon bar takes the scene's PlayerController
 * and the current level, so both must exist when this layout is constructed; the locator makes it
 * a select bar.
 */
using UnityEngine;

public class UIGameTypeRegular : UIGameType
{
    public UIGameTypeRegular()
    {
        m_pComponents = new UIComponent[6];
        m_pComponents[0] = new UICastleHealthComponent();
        m_pComponents[1] = new UICoinComponent();
        m_pComponents[2] = new UIStarInfoComponent();
        m_pComponents[3] = new UIEnemyUIBarComponent(); ;
        m_pComponents[4] = UIComponentPauseResourceLocator.GetComponent();

        PlayerController pPlayerController = GameObject.FindObjectOfType<PlayerController>();
        LevelData.Level pCurrentLevel = Singleton<LevelData>.Instance.GetCurrentLevel();
        m_pComponents[5] = UIComponentWeaponBarResourceLocator.GetWeaponBar(pPlayerController, pCurrentLevel);
    }
}
