/*
 * Moves the moon along a fixed arc of eight keyframes. SetPercent picks the bracketing pair, and
 * Animate blends their positions linearly; the positions are normalized anchor coordinates within
 * the parent.
 */
using UnityEngine;

public class LevelSelectMoonAnimation : LevelSelectAnimation
{
    private RectTransform m_pSunMoon;

    private AnimationPoint[] ANIM = new AnimationPoint[]
    {
        new AnimationPoint(0.00f, new Vector2(0.15f, 0.30f)),
        new AnimationPoint(0.17f, new Vector2(0.261f, 0.8f)),
        new AnimationPoint(0.33f, new Vector2(0.372f, 0.88f)),
        new AnimationPoint(0.45f, new Vector2(0.461f, 0.92f)),
        new AnimationPoint(0.55f, new Vector2(0.505f, 0.92f)),
        new AnimationPoint(0.66f, new Vector2(0.594f, 0.88f)),
        new AnimationPoint(0.83f, new Vector2(0.705f, 0.8f)),
        new AnimationPoint(1.00f, new Vector2(0.80f, 0.30f))
    };

    public LevelSelectMoonAnimation(Transform pSunMoon)
    {
        m_pSunMoon = pSunMoon as RectTransform;
        m_pAnim = ANIM;
    }

    protected override void Animate(AnimationPoint pOrigin, AnimationPoint pDest, float fPercent)
    {
        Vector2 pDiff = pDest.pPosition - pOrigin.pPosition;
        Vector2 pNewPos = pOrigin.pPosition + fPercent * pDiff;
        // Setting both anchors to the same point places the rect by that point alone, so it
        // follows the parent's size without stretching.
        m_pSunMoon.anchorMin = pNewPos;
        m_pSunMoon.anchorMax = pNewPos;
    }

}
