/*
 * Owns both a select bar and a rotate bar. It shows the rotate bar while a controller is connected
 * and the select bar otherwise, switching on connect and disconnect events. Its own base path
 * points at the shared parent of both bars.
 */
using UnityEngine;

public class UIComponentWeaponBarSwitch : UIComponentWeaponBar
{
    private UIComponentWeaponBarSelect m_pSelectBar;
    private UIComponentWeaponBarRotate m_pRotateBar;
    private ControllerConnectionState m_pControllerState;

    public UIComponentWeaponBarSwitch(IWeaponEquipper pPlayer, LevelData.Level pCurrentLevel) : base(pPlayer, pCurrentLevel, "UIContainer/BottomMidUI/")
    {
        m_pSelectBar = new UIComponentWeaponBarSelect(pPlayer, pCurrentLevel);
        m_pRotateBar = new UIComponentWeaponBarRotate(pPlayer, pCurrentLevel);

        m_pControllerState = ControllerConnectionStateResourceLocator.GetConnectedState(GameObject.FindObjectOfType<UIController>());
        m_pControllerState.OnControllerConnected += EnableRotate;
        m_pControllerState.OnControllerDisconnected += EnableSelect;
        if (m_pControllerState.IsControllerConnected())
        {
            EnableRotate();
        } else
        {
            EnableSelect();
        }
    }

    public override void Update(float fDelta)
    {
        // Only the visible bar polls its input.
        if(m_pSelectBar.IsActive())
        {
            m_pSelectBar.Update(fDelta);
        }
        if(m_pRotateBar.IsActive())
        {
            m_pRotateBar.Update(fDelta);
        }
    }

    public override void OnHide()
    {
        m_pSelectBar.OnHide();
        m_pRotateBar.OnHide();
    }

    private void EnableSelect()
    {
        // Both bars are hidden first, so at most one shows; if one or no weapon is enabled,
        // neither does.
        DisableUI();
        m_pSelectBar.TryEnableBar();
    }

    private void EnableRotate()
    {
        DisableUI();
        m_pRotateBar.TryEnableBar();
    }
    
    private void DisableUI()
    {
        m_pSelectBar.DisableBar();
        m_pRotateBar.DisableBar();
    }
}
