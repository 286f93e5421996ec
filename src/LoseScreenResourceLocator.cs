/*
 * Always returns the do-nothing lose-screen navigation, whatever screen and transform are passed.
 */
using UnityEngine;

public class LoseScreenResourceLocator
{
    public static LoseScreenNavigation GetNavigation(MonoBehaviour pLoseScreen, Transform pTrans)
    {
        return new LoseScreenNavigationDummy();
    }
}
