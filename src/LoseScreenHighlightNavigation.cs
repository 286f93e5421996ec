/*
 * Selects the lose screen's Restart button half a second after construction, running the delay on
 * the screen's MonoBehaviour; Update does nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;

public class LoseScreenHighlightNavigation : LoseScreenNavigation
{ 
    public LoseScreenHighlightNavigation(MonoBehaviour pScreen, Transform pTrans)
    {
        // This class is not a MonoBehaviour, so the coroutine has to run on the screen passed in.
        pScreen.StartCoroutine(DelayButtonHighlight(pTrans));
    }

    IEnumerator DelayButtonHighlight(Transform pTrans)
    {
        yield return new WaitForSeconds(0.5f);
        GameObject pContinueButton = pTrans.FindChild("Restart").gameObject;
        EventSystem.current.SetSelectedGameObject(pContinueButton);
    }

    public override void Update(float fDelta)
    {
    }
}
