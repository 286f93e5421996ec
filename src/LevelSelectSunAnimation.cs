/*
 * Moves the sun along the same eight-point arc as the moon. It also blends the image tint and the
 * rotation of the "GlareContainer" child, all linearly between the two keyframes that SetPercent
 * selects.
 */
using UnityEngine;

public class LevelSelectSunAnimation : LevelSelectAnimation
{
    private RectTransform m_pSun;
    private UnityEngine.UI.Image m_pSunImage;
    private Transform m_pGlare;

    /// <summary>
    /// Every entry is a SunAnimationPoint, which the casts in Animate rely on.
    /// </summary>
    private AnimationPoint[] ANIM = new AnimationPoint[]
    {
        new SunAnimationPoint(0.00f, new Vector2(0.15f, 0.30f), new Color(1.00f, 0.70f, 0.77f), 50),
        new SunAnimationPoint(0.17f, new Vector2(0.261f, 0.8f), new Color(1.00f, 1.00f, 0.97f), 0),
        new SunAnimationPoint(0.33f, new Vector2(0.372f, 0.88f), new Color(1.00f, 1.00f, 0.72f), -50),
        new SunAnimationPoint(0.45f, new Vector2(0.461f, 0.92f), new Color(1.00f, 1.00f, 0.72f), -50),
        new SunAnimationPoint(0.55f, new Vector2(0.505f, 0.92f), new Color(1.00f, 1.00f, 0.72f), -50),
        new SunAnimationPoint(0.66f, new Vector2(0.594f, 0.88f), new Color(1.00f, 1.00f, 0.72f), -50),
        new SunAnimationPoint(0.83f, new Vector2(0.705f, 0.8f), new Color(1.00f, 1.00f, 1.00f), -100),
        new SunAnimationPoint(1.00f, new Vector2(0.80f, 0.30f), new Color(1.00f, 0.70f, 0.77f), -150)
    };

    public LevelSelectSunAnimation(Transform pSun)
    {
        m_pSun = pSun as RectTransform;
        m_pSunImage = pSun.GetComponent<UnityEngine.UI.Image>();
        m_pGlare = pSun.FindChild("GlareContainer");
        m_pAnim = ANIM;
    }

    protected override void Animate(AnimationPoint pOrigin, AnimationPoint pDest, float fPercent)
    {
        SunAnimationPoint pPointOrigin = pOrigin as SunAnimationPoint;
        SunAnimationPoint pPointDest = pDest as SunAnimationPoint;

        Vector2 pDiff = pDest.pPosition - pOrigin.pPosition;
        Vector2 pNewPos = pOrigin.pPosition + fPercent * pDiff;
        m_pSun.anchorMin = pNewPos;
        m_pSun.anchorMax = pNewPos;

        Color pColourDiff = pPointDest.pColour - pPointOrigin.pColour;
        // Example at progress 0.085, halfway between the first two points: anchor (0.2055, 0.55),
        // colour (1, 0.85, 0.87) and a glare rotation of 25 degrees.
        m_pSunImage.color = pPointOrigin.pColour + fPercent * pColourDiff;

        float fRotDiff = pPointDest.fChildRotation - pPointOrigin.fChildRotation;
        // This sets the world rotation, so the glare angle comes straight from the keyframe
        // regardless of the sun's own rotation.
        m_pGlare.rotation = Quaternion.Euler(0, 0, pPointOrigin.fChildRotation + fPercent * fRotDiff );
    }

    private class SunAnimationPoint : AnimationPoint
    {
        public Color pColour;
        public float fChildRotation;

        /// <summary>
        /// A keyframe that adds a tint and a glare rotation in degrees to the progress and anchor
        /// position.
        /// </summary>
        public SunAnimationPoint(float fPercent, Vector2 pPos, Color pColour, float fChildRotation) : base(fPercent, pPos)
        {
            this.pColour = pColour;
            this.fChildRotation = fChildRotation;
        }
    }


}
