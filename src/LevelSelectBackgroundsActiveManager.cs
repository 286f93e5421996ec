/*
 * Turns level select background children on or off by scroll position, so only those near the view
 * stay active. Update takes the first background that starts past the view's right edge and the
 * last one that ends before its left edge. It keeps both of them and everything between them
 * active, and disables the rest. Children are treated as ordered left to right, each 2048 units
 * wide.
 */
using UnityEngine;

public class LevelSelectBackgroundsActiveManager
{
    private const int BACKGROUND_WIDTH = 2048;

    private GameObject[] m_pBackgrounds;
    private RectTransform[] m_pBackgroundRects;

    private RectTransform m_pScroll;

    public LevelSelectBackgroundsActiveManager(Transform pBackground)
    {
        // The scroll offset is read from the same transform that holds the backgrounds.
        m_pScroll = pBackground as RectTransform;
        SetUpBackgrounds(pBackground);
        SetUpRects();
    }

    private void SetUpBackgrounds(Transform pBackground)
    {
        m_pBackgrounds = new GameObject[pBackground.childCount];
        for (int iCount = 0; iCount < m_pBackgrounds.Length; iCount++)
        {
            m_pBackgrounds[iCount] = pBackground.GetChild(iCount).gameObject;
        }
    }

    private void SetUpRects()
    {
        m_pBackgroundRects = new RectTransform[m_pBackgrounds.Length];
        for (int iCount = 0; iCount < m_pBackgroundRects.Length; iCount++)
        {
            m_pBackgroundRects[iCount] = m_pBackgrounds[iCount].transform as RectTransform;
        }
    }

    public void Update()
    {
        int iRightMost = m_pBackgrounds.Length - 1;
        int iLeftMost = 0;

        // View width is 1536 times the aspect ratio, e.g. about 2731 units at 16:9.
        float fWidthOfScreenInPixels = 1536 * ((float)Screen.width / Screen.height);
        for (int iCount = 0; iCount < m_pBackgrounds.Length; iCount++)
        {
            if (m_pBackgroundRects[iCount].anchoredPosition.x > -m_pScroll.anchoredPosition.x + fWidthOfScreenInPixels)
            {
                iRightMost = iCount;
                break;
            }
        }

        for (int iCount = iRightMost; iCount > 0; iCount--)
        {
            // Example: scroll x -5000 at 16:9 gives a view from 5000 to 7731. With children at 0,
            // 2048, 4096 and 6144, none passes 7731, so the right index stays 3. Index 1 ends at
            // 4096, which is below 5000, so indices 1 to 3 stay active and index 0 is disabled.
            if ((m_pBackgroundRects[iCount].anchoredPosition.x + BACKGROUND_WIDTH) < -m_pScroll.anchoredPosition.x)
            {
                iLeftMost = iCount;
                break;
            }
        }

        SetActiveSigns(iLeftMost, iRightMost);
    }

    private void SetActiveSigns(int iLeft, int iRight)
    {
        int iCount = 0;
        for (; iCount < iLeft; iCount++) { m_pBackgrounds[iCount].SetActive(false); }
        for (; iCount <= iRight; iCount++) { m_pBackgrounds[iCount].SetActive(true); }
        for (; iCount < m_pBackgrounds.Length; iCount++) { m_pBackgrounds[iCount].SetActive(false); }
    }

}
