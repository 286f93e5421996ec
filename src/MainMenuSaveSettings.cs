/*
 * Save-slot scroll that holds three sub-screens (slots, load and new) and swaps between them
 * through an animation. A switch blanks the outgoing screen's callbacks, blocks interaction and
 * fires the SwitchScreen trigger. OldScreenHidden then hides the old screen, turns interaction
 * back on, and wires and shows the new one. Sub-screens pass the chosen slot through GoToScreen.
 * Loading or starting a slot loads it and heads to LevelSelect. Deleting waits for the save
 * manager's result, then returns to the slot list.
 */
using UnityEngine;
using System.Collections.Generic;

public class MainMenuSaveSettings : MainMenuSettingsScroll
{
    public enum SaveScreen
    {
        SlotsScreen,
        LoadScreen,
        NewScreen,
    }

    /// <summary>
    /// Holds one instance per SaveScreen value; each screen finds its UI under this object's
    /// transform.
    /// </summary>
    private Dictionary<SaveScreen, MainMenuSaveSettingsScreen> m_pScreens;

    private SaveScreen m_eCurrentScreen;

    /// <summary>
    /// Screen waiting to be shown. SetScreen wires and activates the screen held here, and the
    /// field starts at SlotsScreen, the enum's first value.
    /// </summary>
    private SaveScreen m_eNewScreen;

    private Animator m_pAnim;

    /// <summary>
    /// Slot passed in with the last GoToScreen request; load, new and delete all act on it.
    /// </summary>
    private int m_iSelectedSlot;

    private void Awake()
    {
        Init();

        m_pAnim = GetComponent<Animator>();

        CreateScreens();

        SetScreen(SaveScreen.SlotsScreen);
    }

    private void CreateScreens()
    {
        m_pScreens = new Dictionary<SaveScreen, MainMenuSaveSettingsScreen>();
        m_pScreens.Add(SaveScreen.SlotsScreen, new MainMenuSaveSettingsSlotsScreen(transform));
        m_pScreens.Add(SaveScreen.LoadScreen, new MainMenuSaveSettingsLoadScreen(transform));
        m_pScreens.Add(SaveScreen.NewScreen, new MainMenuSaveSettingsNewScreen(transform));
    }

    private void SwitchScreen(SaveScreen eScreen)
    {
        m_eNewScreen = eScreen;

        //Clear old callbacks
        m_pScreens[m_eCurrentScreen].LoadSlot = () =>
        {
        };

        m_pScreens[m_eCurrentScreen].NewSlot = () =>
        {
        };

        m_pScreens[m_eCurrentScreen].DeleteSlot = () =>
        {
        };

        m_pScreens[m_eCurrentScreen].GoBack = () =>
        {
        };

        m_pScreens[m_eCurrentScreen].GoToScreen = (a,b) =>
        {
        };

        // Until OldScreenHidden is called, input is blocked and the blanked callbacks make any
        // click on the outgoing screen do nothing.
        EnableInteraction(false);
        m_pAnim.SetTrigger("SwitchScreen");
    }

    public void OldScreenHidden()
    {
        // Has to read m_eCurrentScreen before SetScreen overwrites it with the new screen.
        m_pScreens[m_eCurrentScreen].Deactivate();
        EnableInteraction(true);
        SetScreen(m_eNewScreen);
    }

    private void SetScreen(SaveScreen eScreen)
    {
        m_pScreens[m_eNewScreen].LoadSlot = OnLoadSlot;
        m_pScreens[m_eNewScreen].NewSlot = OnNewSlot;
        m_pScreens[m_eNewScreen].DeleteSlot = OnDeleteSlot;
        m_pScreens[m_eNewScreen].GoBack = OnBackClicked;
        m_pScreens[m_eNewScreen].GoToScreen = OnScreenRequestsChange;

        m_pScreens[m_eNewScreen].Activate();

        m_eCurrentScreen = m_eNewScreen;
    }

    private void OnScreenRequestsChange(SaveScreen eScreen, int iSlotNum)
    {
        SwitchScreen(eScreen);
        // Set after SwitchScreen, which only starts the transition; the slot is read later, by
        // load, new or delete.
        m_iSelectedSlot = iSlotNum;
    }

    private void OnLoadSlot()
    {
        EnableInteraction(false);
        Singleton<SaveDataManager>.Instance.LoadSlotNumber(m_iSelectedSlot);
        Singleton<LevelData>.Instance.SetLevelToLoadID(-1);
        LoadingScreen.StaticSceneLoad("LevelSelect");
    }

    private void OnDeleteSlot()
    {
        EnableInteraction(false);
        // Both handlers are attached before DeleteSlot so a result raised during the call is still
        // caught. Each handler removes both, so only one outcome is acted on.
        Singleton<SaveDataManager>.Instance.SlotDeleted += OnSlotDeleted;
        Singleton<SaveDataManager>.Instance.SlotDeleteFail += OnSlotDeleteFailed;

        Singleton<SaveDataManager>.Instance.DeleteSlot(m_iSelectedSlot);
    }

    private void OnSlotDeleteFailed()
    {
        Singleton<SaveDataManager>.Instance.SlotDeleted -= OnSlotDeleted;
        Singleton<SaveDataManager>.Instance.SlotDeleteFail -= OnSlotDeleteFailed;

        // Success and failure both lead back to the slots screen.
        SwitchScreen(SaveScreen.SlotsScreen);
    }

    private void OnSlotDeleted()
    {
        Singleton<SaveDataManager>.Instance.SlotDeleted -= OnSlotDeleted;
        Singleton<SaveDataManager>.Instance.SlotDeleteFail -= OnSlotDeleteFailed;

        SwitchScreen(SaveScreen.SlotsScreen);
    }

    private void OnNewSlot()
    {
        EnableInteraction(false);
        Singleton<SaveDataManager>.Instance.LoadSlotNumber(m_iSelectedSlot);
        Singleton<LevelData>.Instance.SetLevelToLoadID(-1);
        LoadingScreen.StaticSceneLoad("LevelSelect");
    }

    public void OnBackClicked()
    {
        // Back from the slot list closes the whole scroll; back from any other screen returns to
        // the slot list.
        if(m_eCurrentScreen == SaveScreen.SlotsScreen)
        {
            Close();
        }
        else
        {
            SwitchScreen(SaveScreen.SlotsScreen);
        }
    }

    public override void Close()
    {
        base.Close();
        m_pAnim.Play("ScrollClose");
        IntroScreenAnimationListener pAnimListener = GetComponent<IntroScreenAnimationListener>();
        pAnimListener.OnAnimationComplete += OnCloseComplete;
    }
}
