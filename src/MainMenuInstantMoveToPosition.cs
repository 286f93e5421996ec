/*
 * Jumps the scroll content straight to an X position in the constructor, then completes on the
 * first Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuInstantMoveToPosition : MainMenuTween
{
    private float m_fXPosToTweenTo;

    public MainMenuInstantMoveToPosition(RectTransform pScrollRectTrans, ScrollRect pScrollRectScript, float fPos)
    {
        MoveTo(fPos, pScrollRectTrans, pScrollRectScript);
    }

    private void MoveTo(float fTarget, RectTransform pScrollRect, ScrollRect pScrollRectScript)
    {
        m_fXPosToTweenTo = fTarget;

        pScrollRect.anchoredPosition = new Vector2(m_fXPosToTweenTo, 0.0f);

        // Clamping the normalised position keeps it within 0 to 1. Invoking onValueChanged then
        // lets listeners react to the jump, though they receive a zero vector rather than the real
        // position.
        pScrollRectScript.horizontalNormalizedPosition = Mathf.Clamp01(pScrollRectScript.horizontalNormalizedPosition);
        pScrollRectScript.onValueChanged.Invoke(Vector2.zero);
    }

    public override void Update()
    {
        OnComplete();
    }
}
