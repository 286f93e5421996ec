/*
 * Drives a sun or moon animation from the level select scroll position. The active points come in
 * pairs of start and span. The last pair whose start the absolute scroll passes gives the progress
 * (position - start) / span, and SetPercent clamps that value to 0–1.
 */
using UnityEngine;

public class LevelSelectIncidentalAnimation
{
    private float[] m_pActivePoints;
    private LevelSelectAnimation m_pAnim;

    public LevelSelectIncidentalAnimation(Transform pAnimTransform, float[] pActivePoints, AnimType eType)
    {
        m_pActivePoints = pActivePoints;
        m_pAnim = GetAnimation(eType, pAnimTransform);
    }

    public void SetScrollPosition(float fPos)
    {
        fPos = Mathf.Abs(fPos);
        float fPercentThroughAnimation = CalculatePercentThroughAnimation(fPos);
        m_pAnim.SetPercent(fPercentThroughAnimation);
    }

    private float CalculatePercentThroughAnimation(float fScrollPos)
    {
        float fPercentThroughAnimation = 0f;

        // Needs an even-length array, so that iCount - 1 stays in range.
        for (int iCount = m_pActivePoints.Length - 1; iCount >= 0; iCount -= 2)
        {
            if (fScrollPos > m_pActivePoints[iCount - 1])
            {
                // E.g. points {1000, 2000, 5000, 3000} with scroll 6500 give (6500 - 5000) / 3000
                // = 0.5; a scroll of 500 passes no start and gives 0.
                fPercentThroughAnimation = (fScrollPos - m_pActivePoints[iCount - 1]) / m_pActivePoints[iCount];
                break;
            }
        }

        return fPercentThroughAnimation;
    }

    private LevelSelectAnimation GetAnimation(AnimType eType, Transform pTrans)
    {
        switch (eType)
        {
            case AnimType.Moon: return new LevelSelectMoonAnimation(pTrans);
            case AnimType.Sun: return new LevelSelectSunAnimation(pTrans);
            default: return null;
        }
    }

    public enum AnimType { Sun, Moon }



}
