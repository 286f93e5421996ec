/*
 * Plays the unlock effect on a level-select button over 1.5 seconds of accumulated time. The
 * padlock moves from Y 0 to 15, then to -50 while fading out and growing to 1.5 scale, and
 * afterwards the stars fade in. The constructor looks up the padlock container, padlock image and
 * stars image under the button. Update advances a timer and finds the keyframe pair that brackets
 * it, and Animate interpolates position, colour and scale linearly between them. Once the timer
 * passes the last keyframe, Update calls OnComplete.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectButtonUnlockAnimation : LevelSelectButtonAnimation
{
    /// <summary>
    /// Seconds summed from the deltas passed to Update; it starts at zero and only grows.
    /// </summary>
    private float m_fStateTime;

    private RectTransform m_pPadlockRect;
    private Image m_pPadlockImage;
    private Image m_pStarImage;

    public LevelSelectButtonUnlockAnimation(Transform pButton)
        : base(pButton)
    {
        SetUpUI(pButton);
    }

    /// <summary>
    /// One keyframe giving the padlock's Y, colour and scale and the stars' colour at time fTime in
    /// seconds.
    /// </summary>
    private class AnimationPoint
    {
        public int iPadlockY;

        public Color pPadlockColour;
        public float fPadlockScale;

        public Color pStarsColour;

        public float fTime;

        public AnimationPoint(int iPadlockY, Color pPadlockColour, float fPadlockScale, Color pStarsColour, float fTime)
        {
            this.iPadlockY = iPadlockY;

            this.pPadlockColour = pPadlockColour;
            this.fPadlockScale = fPadlockScale;

            this.pStarsColour = pStarsColour;

            this.fTime = fTime;
        }
    }

    /// <summary>
    /// Keyframes must stay in ascending fTime order, because Update relies on that order to find
    /// the active segment.
    /// </summary>
    private static LevelSelectButtonUnlockAnimation.AnimationPoint[] ANIM_DATA = new LevelSelectButtonUnlockAnimation.AnimationPoint[]
    {
        new AnimationPoint(0,   Color.white,    1.0f,   Color.clear,    0.0f),
        new AnimationPoint(15,  Color.white,    1.0f,   Color.clear,    0.16f),
        new AnimationPoint(-50, Color.clear,    1.5f,   Color.clear,    0.5f),
        new AnimationPoint(-50, Color.clear,    1.5f,   Color.white,    1.5f)
    };

    private void SetUpUI(Transform pButton)
    {
        m_pPadlockRect = m_pButtonTrans.FindChild("ClickArea/PadlockContainer") as RectTransform;

        m_pPadlockImage = m_pButtonTrans.FindChild("ClickArea/PadlockContainer/Padlock").GetComponent<Image>();
        m_pStarImage = m_pButtonTrans.FindChild("ClickArea/Stars").GetComponent<Image>();
    }

    public override void SetInitialState()
    {
    }

    public override void Update(float fDelta)
    {
        m_fStateTime += fDelta;

        // Scans segments from last to first and stops at the first one whose start time has
        // passed. For example, at 0.3s the check for i=3 fails (0.5) and i=2 succeeds (0.16), so
        // segment 1→2 is used with fPercent (0.3-0.16)/0.34 ≈ 0.41. While the timer is exactly 0
        // the strict comparison matches nothing, so no frame is drawn.
        for (int i = ANIM_DATA.Length - 1; i > 0; --i)
        {
            if (m_fStateTime > ANIM_DATA[i - 1].fTime)
            {
                LevelSelectButtonUnlockAnimation.AnimationPoint pOriginInfo = ANIM_DATA[i - 1];
                LevelSelectButtonUnlockAnimation.AnimationPoint pDestinationInfo = ANIM_DATA[i];

                float fTotalTime = (ANIM_DATA[i].fTime - ANIM_DATA[i - 1].fTime);
                float fCurrentTime = (m_fStateTime - ANIM_DATA[i-1].fTime);

                // Clamped to 1, so after the final keyframe the last segment holds its end values.
                float fPercent = System.Math.Min(1.0f, (fCurrentTime / fTotalTime));

                Animate(pOriginInfo, pDestinationInfo, fPercent);

                break;
            }
        }

        // Checked after animating, so the final values are applied before completion is signalled.
        if (m_fStateTime > ANIM_DATA[ANIM_DATA.Length - 1].fTime)
        {
            OnComplete();
        }
    }

    private void Animate(LevelSelectButtonUnlockAnimation.AnimationPoint pOrigin,
        LevelSelectButtonUnlockAnimation.AnimationPoint pDest, float fPercent)
    {
        // Padlock Y
        int iYTotal = pDest.iPadlockY - pOrigin.iPadlockY;
        // The int cast truncates toward zero. For example, halfway from 15 to -50 gives 15 + 0.5 ×
        // -65 = -17.5, which is stored as -17.
        int iCurrent = (int)(pOrigin.iPadlockY + (fPercent * iYTotal));

        m_pPadlockRect.anchoredPosition = new Vector2(m_pPadlockRect.anchoredPosition.x, iCurrent);

        // Padlock Colour
        Color pPadlockColTotal = pDest.pPadlockColour - pOrigin.pPadlockColour;
        // Colour arithmetic works per channel, alpha included, so going from white to clear fades
        // the padlock out.
        Color pPadlockCurrent = pOrigin.pPadlockColour + (fPercent * pPadlockColTotal);
        
        m_pPadlockImage.color = pPadlockCurrent;

        // Padlock Scale
        float fScaleTotal = pDest.fPadlockScale - pOrigin.fPadlockScale;
        float fScaleCurrent = pOrigin.fPadlockScale + (fPercent * fScaleTotal);

        m_pPadlockRect.localScale = new Vector2(fScaleCurrent, fScaleCurrent);

        // Stars Colour
        Color pStarsColTotal = pDest.pStarsColour - pOrigin.pStarsColour;
        Color pStarsCurrent = pOrigin.pStarsColour + (fPercent * pStarsColTotal);

        m_pStarImage.color = pStarsCurrent;
    }
}
