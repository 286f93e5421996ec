/*
 * Turns level select buttons on or off by scroll position, so only those near the view stay
 * active. A button's position is its anchored x plus its stored offset. Update takes the first
 * button past the view's right edge and the last one before its left edge as the ends of the
 * active range, and disables everything outside that range. Buttons must be ordered left to right.
 */
using UnityEngine;

public class LevelSelectButtonsActiveManager
{
    public const int HALF_BUTTON_WIDTH = 215; 
    
    private ButtonOffset[] m_pButtons;
    private RectTransform[] m_pButtonRects;

    private RectTransform m_pScroll;

    public LevelSelectButtonsActiveManager(ButtonOffset[] pButtons, Transform pScroll)
    {
        m_pButtons = pButtons;
        m_pScroll = pScroll as RectTransform;
        SetUpRects();
    }

    private void SetUpRects()
    {
        m_pButtonRects = new RectTransform[m_pButtons.Length];
        for (int iCount = 0; iCount < m_pButtonRects.Length; iCount++)
        {
            m_pButtonRects[iCount] = m_pButtons[iCount].pButton.transform as RectTransform;
        }
    }

    public void Update()
    {
        int iRightMost = m_pButtons.Length - 1;
        int iLeftMost = 0;

        // View width is 1536 times the aspect ratio, e.g. about 2731 units at 16:9.
        float fWidthOfScreenInPixels = 1536 * ((float)Screen.width / Screen.height); 
        for (int iCount = 0; iCount < m_pButtons.Length; iCount++)
        {
            if (m_pButtonRects[iCount].anchoredPosition.x + m_pButtons[iCount].fParentOffsetFromScroll  > -m_pScroll.anchoredPosition.x + fWidthOfScreenInPixels)
            {
                iRightMost = iCount;
                break;
            }
        }

        for (int iCount = iRightMost; iCount > 0; iCount--)
        {
            // No width is added here, so a button counts as left of the view once its x is below
            // the left edge. Example: scroll -3000 with buttons at 500, 1500, 2500 and 3500 gives
            // a view from 3000 to 5731. The right index stays 3, and index 2 at 2500 is the left
            // end, so only buttons 2 and 3 stay active.
            if (m_pButtonRects[iCount].anchoredPosition.x + m_pButtons[iCount].fParentOffsetFromScroll  < -m_pScroll.anchoredPosition.x)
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
        for (; iCount < iLeft; iCount++) { m_pButtons[iCount].pButton.SetActive(false); }
        for (; iCount <= iRight; iCount++) { m_pButtons[iCount].pButton.SetActive(true); }
        for (; iCount < m_pButtons.Length; iCount++) { m_pButtons[iCount].pButton.SetActive(false); }
    }

    /// <summary>
    /// Pairs a button with a value that is added to its anchored x before the visibility tests.
    /// </summary>
    public class ButtonOffset
    {
        public GameObject pButton;
        public float fParentOffsetFromScroll;

        public ButtonOffset(GameObject pButton, float fParentOffsetFromScroll)
        {
            this.pButton = pButton;
            this.fParentOffsetFromScroll = fParentOffsetFromScroll;
        }
    }
}
