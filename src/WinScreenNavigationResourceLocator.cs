/*
 * Returns a new no-op win-screen navigation on every call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class WinScreenNavigationResourceLocator
{
	public static WinScreenNavigation GetNavigation(MonoBehaviour pWinScreen, Transform pTrans)
	{
		return new WinScreenNavigationDummy();
	}
}
