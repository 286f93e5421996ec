/*
 * Always returns the Android back-key navigation, built from the pause controller alone.
 */
using UnityEngine;

public class PauseMenuNavigationResourceLocator
{
    public static PauseMenuNavigation GetNavigation(Transform pTransform, PauseMenuController pPauseMenu)
    {
        return new PauseMenuNavigationAndroid(pPauseMenu);
    }
}
