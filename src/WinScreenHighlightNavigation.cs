/*
 * Win-screen navigation that, half a second after creation, gives keyboard or controller focus to
 * the Continue button under Buttons; its per-frame Update does nothing.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class WinScreenHighlightNavigation : WinScreenNavigation
{
	public WinScreenHighlightNavigation(MonoBehaviour pWinScreen, Transform pTrans)
	{
		pWinScreen.StartCoroutine(this.DelayButtonHighlight(pTrans));
	}

	private IEnumerator DelayButtonHighlight(Transform pTrans)
	{
		// WaitForSeconds uses scaled time, so with Time.timeScale at 0 the selection never
		// happens.
		yield return new WaitForSeconds(0.5f);
		GameObject pContinueButton = pTrans.FindChild("Buttons/Continue").gameObject;
		EventSystem.current.SetSelectedGameObject(pContinueButton);
		yield break;
	}

	public override void Update(float fDelta)
	{
	}
}
