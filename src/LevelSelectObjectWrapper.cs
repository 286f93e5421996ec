/*
 * Wraps a repeating piece of scenery around its scrolling parent. Each frame it adds the parent's
 * x to its own. Once the piece is fully off to the left, at or below minus its width, it moves
 * right by LEFT_RESET_POS. Past RIGHT_RESET_TRIGGER it moves left by RIGHT_RESET_POS. The width is
 * read once in Start.
 */
using UnityEngine;

public class LevelSelectObjectWrapper : MonoBehaviour
{
    public float LEFT_RESET_TRIGGER;
    public float LEFT_RESET_POS;
    public float RIGHT_RESET_TRIGGER;
    public float RIGHT_RESET_POS;

    private RectTransform m_pParentRect;
    private RectTransform m_pRect;
    private float m_fWidth;

    private void Start()
    {
        m_pParentRect = transform.parent as RectTransform;
        m_pRect = transform as RectTransform;
        m_fWidth = (transform as RectTransform).sizeDelta.x;
    }

    private void Update()
    {
        float fAbsolutePos = m_pParentRect.anchoredPosition.x + m_pRect.anchoredPosition.x;

        if(fAbsolutePos <= -m_fWidth)
        {
            m_pRect.anchoredPosition = new Vector2(m_pRect.anchoredPosition.x + LEFT_RESET_POS, m_pRect.anchoredPosition.y);
        }
        else if(fAbsolutePos > RIGHT_RESET_TRIGGER)
        {
            m_pRect.anchoredPosition = new Vector2(m_pRect.anchoredPosition.x - RIGHT_RESET_POS, m_pRect.anchoredPosition.y);
        }
    }
}
