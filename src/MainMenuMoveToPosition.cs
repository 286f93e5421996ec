using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Smoothly scrolls content to a target X with Vector2.SmoothDamp, one step per Update. It
/// completes once within 5 units of the target, or once the scroll rect's normalised position
/// leaves 0–1, which it then clamps. The smoothing time grows with the distance to travel.
/// </summary>
public class MainMenuMoveToPosition : MainMenuTween
{
    private const float MIN_TIME_TO_TWEEN_TO_LEVEL = 0.1f;
    private const float ACCEPTABLE_DISTANCE_TO_TARGET = 5.0f;

    /// <summary>
    /// The target's Y is 0, so the content's Y is also damped toward 0.
    /// </summary>
    private Vector2 m_pXPosToTweenTo;

    private RectTransform m_pScrollRectTrans;
    private ScrollRect m_pScrollRectScript;

    /// <summary>
    /// SmoothDamp reads and updates this velocity on each call, so it carries the motion from frame
    /// to frame.
    /// </summary>
    private Vector2 m_pVelocity;

    private float m_fTweenTime;

    public MainMenuMoveToPosition(RectTransform pScrollRectTrans, ScrollRect pScrollRectScript, float fPos)
    {
        m_pScrollRectTrans = pScrollRectTrans;
        m_pScrollRectScript = pScrollRectScript;
        MoveTo(fPos);
    }

    private void MoveTo(float fTarget)
    {
        m_pXPosToTweenTo = new Vector2(fTarget, 0.0f);
        SetTweenTime();
    }

    private void SetTweenTime()
    {
        float fDistanceToTransfer = System.Math.Abs(m_pXPosToTweenTo.x - m_pScrollRectTrans.anchoredPosition.x);
        // For example, a 2000-unit move gives 0.1 + 2000/10000 = 0.3 seconds of smoothing time.
        m_fTweenTime = MIN_TIME_TO_TWEEN_TO_LEVEL + (fDistanceToTransfer / 10000);
    }

    public override void Update()
    {
        if (!IsCloseToTarget())
        {
            m_pScrollRectTrans.anchoredPosition = Vector2.SmoothDamp(m_pScrollRectTrans.anchoredPosition, m_pXPosToTweenTo,
                ref m_pVelocity, m_fTweenTime);

            // Going past the scroll range ends the tween early at the nearest edge instead of at
            // the target.
            if (m_pScrollRectScript.horizontalNormalizedPosition < 0.0f ||
                m_pScrollRectScript.horizontalNormalizedPosition > 1.0f)
            {
                m_pScrollRectScript.horizontalNormalizedPosition = Mathf.Clamp01(m_pScrollRectScript.horizontalNormalizedPosition);
                CompleteAnim();
            }

            // Notifies listeners after each step, passing a zero vector rather than the actual
            // position.
            m_pScrollRectScript.onValueChanged.Invoke(Vector2.zero);
        }
        else
        {
            CompleteAnim();
        }
    }

    private void CompleteAnim()
    {
        OnComplete();
    }

    private bool IsCloseToTarget()
    {
        // Only X is compared, so the distance along Y does not affect completion.
        return System.Math.Abs(m_pXPosToTweenTo.x - m_pScrollRectTrans.anchoredPosition.x) < ACCEPTABLE_DISTANCE_TO_TARGET;
    }
}
