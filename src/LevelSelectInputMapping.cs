/*
 * Handles a back-button press on the level select screen by closing the topmost open layer, in a
 * fixed order. A showing shop confirm popup goes first, then the open shop, then a leaderboard,
 * then any scroll or settings panel. Only when none of these applies does it run the final
 * behaviour, which toggles the exit-confirm popup. The popup's confirm-exit open and closed events
 * are chained through the final behaviour to LevelSelectBackButtonBehaviour's own actions.
 */
using System;
using UnityEngine;

public abstract class BackButtonFinalBehaviour
{
    public abstract void Execute();
    /// <summary>
    /// These start as empty lambdas so they can be invoked without a null check.
    /// </summary>
    public Action OnConfirmExitOpen = () => { };
    public Action OnConfirmExitClosed = () => { };
}

public class BackButtonFinalBehaviourDummy : BackButtonFinalBehaviour
{
    public override void Execute() { }
}

public class BackButtonFinalBehaviourResourceLocator
{
    public static BackButtonFinalBehaviour GetBehaviour()
    {
        return new BackButtonFinalBehaviourTriggerExitPopUp();
    }
}

public class BackButtonFinalBehaviourTriggerExitPopUp : BackButtonFinalBehaviour
{
    public override void Execute()
    {
        LevelSelectCloseConfirmPopUp pExitPopUp = UnityEngine.Object.FindObjectOfType<LevelSelectCloseConfirmPopUp>();

        if ( pExitPopUp != null)
        {
            // The lambdas read the field each time they run, so handlers added to this behaviour
            // after Execute still receive popup events.
            pExitPopUp.OnConfirmExitOpen += () => { OnConfirmExitOpen(); };
            pExitPopUp.OnConfirmExitClosed += () => { OnConfirmExitClosed(); };
            pExitPopUp.Toggle();
        }
    }   
}

public class LevelSelectBackButtonBehaviour : BackButtonBehaviour
{
    public Action OnConfirmExitOpen = () => { };
    public Action OnConfirmExitClosed = () => { };

    public void GoBack()
    {
        ShopController pShopController = UnityEngine.Object.FindObjectOfType<ShopController>();
        if (pShopController != null)
        {
            ConfirmPopupController pPopup = pShopController.GetPopUp();
            if (pPopup.IsShowing())
            {
                pPopup.Hide();
                // Returning here means one back press only dismisses the popup and leaves the shop
                // open.
                return;
            }
        }

        LevelSelectLeaderboardScrollController pLeaderboard = null;
        if ( pShopController != null &&
             pShopController.IsOpen())
        {
            pShopController.CloseShop();
        }
        else if ((pLeaderboard = UnityEngine.Object.FindObjectOfType<LevelSelectLeaderboardScrollController>()) != null)
        {
            pLeaderboard.Close();
        }
        else
        {
            LevelSelectScrollState pScrollState = new LevelSelectScrollState();
            if (pScrollState.AreAnyScrollsActive() == true)
            {
                pScrollState.CloseAllScrollsWithSignReselection();
            }
            else
            {
                BackButtonFinalBehaviour pFinal = BackButtonFinalBehaviourResourceLocator.GetBehaviour();
                // Combining delegates copies the current invocation list, so handlers added to
                // this class's actions after this point do not reach this final behaviour.
                pFinal.OnConfirmExitOpen += OnConfirmExitOpen;
                pFinal.OnConfirmExitClosed += OnConfirmExitClosed;
                pFinal.Execute();
            }
        }
    }
}

class LevelSelectBackButtonBehaviourDummy : BackButtonBehaviour
{
    public void GoBack() { }
}
