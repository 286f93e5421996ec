/*
 * Base for the save-scroll sub-screens: show and hide hooks, plus action delegates that default to
 * empty lambdas so invoking one that was never assigned does nothing.
 */
using UnityEngine;

public abstract class MainMenuSaveSettingsScreen
{
    public abstract void Activate();
    public abstract void Deactivate();


    public System.Action GoBack = () =>
    {
    };

    public System.Action<MainMenuSaveSettings.SaveScreen, int> GoToScreen = (a,b) =>
    {
    };

    public System.Action LoadSlot = () =>
    {
    };

    public System.Action NewSlot = () =>
    {
    };

    public System.Action DeleteSlot = () =>
    {
    };
}
