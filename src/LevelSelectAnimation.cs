/*
 * Maps a 0–1 progress value onto keyframes, finds the two points that bracket it and passes their
 * local progress to the subclass's Animate. Subclasses fill m_pAnim with at least two points in
 * increasing fPercent order.
 */
using UnityEngine;

public abstract class LevelSelectAnimation
{
    protected AnimationPoint[] m_pAnim;

    public void SetPercent(float fPercent)
    {
        fPercent = Mathf.Clamp01(fPercent);

        for (int iCount = m_pAnim.Length - 1; iCount > 0; iCount--)
        {
            if (fPercent > m_pAnim[iCount - 1].fPercent )
            {
                float fAnimVelocity = m_pAnim[iCount].fPercent - m_pAnim[iCount - 1].fPercent;
                // Equals (fPercent - start) / (end - start); e.g. 0.5 between points at 0.45 and
                // 0.55 gives 0.05 / 0.1 = 0.5.
                float fPercentThroughThisAnim = (fAnimVelocity - (m_pAnim[iCount].fPercent - fPercent)) / fAnimVelocity;
                Animate(m_pAnim[iCount - 1], m_pAnim[iCount], fPercentThroughThisAnim);
                return;
            }
        }

        // Reached when fPercent is not above the first point's value, e.g. 0 after clamping, which
        // pins the first point.
        Animate(m_pAnim[0], m_pAnim[1], 0);
    }

    protected abstract void Animate(AnimationPoint pOrigin, AnimationPoint pDest, float fPercent);

    public class AnimationPoint
    {
        public float fPercent;
        public Vector2 pPosition;

        public AnimationPoint(float fPercent, Vector2 pPosition)
        {
            this.fPercent = fPercent;
            this.pPosition = pPosition;
        }
    }

}
