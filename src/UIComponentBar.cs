/*
 * Fills a UI bar by easing its inner rect's anchors toward a target fraction on each call, not
 * jumping there; the constructor locates BarContainer/Bar under the given transform.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIComponentBar
{
    private const float     TWEEN_SPEED = 5f;

    private RectTransform   m_pBar;
    private float           m_fMinXAnchor;
    private bool            m_bDrainFromRight;

    public UIComponentBar(Transform pBar, float fMinXAnchor, bool bDrainFromRight)
    {
        m_fMinXAnchor               = fMinXAnchor;
        m_bDrainFromRight      = bDrainFromRight;

        Transform pContainer        = pBar.FindChild("BarContainer/Bar");
        m_pBar                      = pContainer.GetComponent<RectTransform>();
    }

    public void SetBarAtPercent(float fPercent)
    {
        // Values above 1 are capped, but values below 0 are passed through.
        fPercent = Mathf.Min(fPercent, 1f);
        // Only 1 minus the min anchor is usable span: with min anchor 0.1 and 60%, fInput is 0.9 *
        // 0.6 = 0.54.
        float fMax = 1f - m_fMinXAnchor;
        float fInput = fPercent * fMax;
        if (m_bDrainFromRight)
        {
            // Lerp by deltaTime * 5 closes only part of the gap per call, so the bar settles only
            // if this is called every frame; offsets are zeroed so the rect matches its anchors
            // exactly.
            m_pBar.anchorMax = Vector2.Lerp(m_pBar.anchorMax, new Vector2(fInput, 1f), Time.deltaTime * TWEEN_SPEED);
            m_pBar.anchoredPosition = Vector2.zero;
            m_pBar.offsetMax = Vector2.zero;
            m_pBar.offsetMin = Vector2.zero;
        }
        else
        {
            // This branch moves the min anchor instead: with min anchor 0.1 and 60%, target x is
            // 0.9 - 0.54 = 0.36.
            m_pBar.anchorMin = Vector2.Lerp(m_pBar.anchorMin, new Vector2(fMax - fInput, 0f), Time.deltaTime * TWEEN_SPEED);
            m_pBar.anchoredPosition = Vector2.zero;
            m_pBar.offsetMax = Vector2.zero;
            m_pBar.offsetMin = Vector2.zero;
        }
    }
}
