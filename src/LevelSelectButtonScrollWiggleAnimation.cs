/*
 * Tilts one level select button in response to horizontal scroll speed, giving a damped swing
 * about its starting angle.
 */
using UnityEngine;

public class LevelSelectButtonScrollWiggleAnimation
{
    private const float VELOCITY_DAMPENER = 20.0f;
    private const float ANIM_SLOW_DOWN = 1500.0f;
    private const float ANIM_SLOW_DOWN_ON_SLOW_SCROLL = 1000000.0f;
    private const int MAX_VEL = 100;

    private Transform m_pButton;
    private UnityEngine.UI.ScrollRect m_pScroll;

    private float m_fOriginalRot;
    private float m_fAnimVelocity;
    private float m_fTarget;
    private float m_fRandomSpeedUp;

    public LevelSelectButtonScrollWiggleAnimation(Transform pButton, UnityEngine.UI.ScrollRect pScroll)
    {
        m_pButton = pButton;
        m_pScroll = pScroll;
        m_fOriginalRot = m_pButton.rotation.eulerAngles.z;
        // A per-button rate multiplier between 0.8 and 1.2, so the buttons don't swing in step.
        m_fRandomSpeedUp = Random.Range(0.8f, 1.2f);
    }

    public void Update(float fDelta)
    {
        UpdateVelocity(fDelta);
        // Velocity is clamped to ±100, so dividing by 20 keeps the tilt within ±5 degrees.
        m_pButton.rotation = Quaternion.Euler(0, 0, m_fOriginalRot + m_fAnimVelocity / VELOCITY_DAMPENER);
    }

    private void UpdateVelocity(float fDelta)
    {
        if (m_pScroll.normalizedPosition.x > 0.01f && m_pScroll.normalizedPosition.x < 0.99f) m_fAnimVelocity += m_pScroll.velocity.x * fDelta;

        m_fAnimVelocity = Mathf.Clamp(m_fAnimVelocity, -MAX_VEL, MAX_VEL);

        // A positive velocity sets an opposite target at half its size. E.g. 60 sets -30, and at
        // 1500 * (1/60) = 25 per frame the velocity goes 35, 10, -15, -30; the target then halves
        // to -15.
        if (m_fAnimVelocity > Mathf.Abs(m_fTarget * 2)) m_fTarget = -m_fAnimVelocity / 2;

        m_fAnimVelocity = Mathf.MoveTowards(m_fAnimVelocity, m_fTarget, ANIM_SLOW_DOWN * fDelta * m_fRandomSpeedUp);
        if (m_fAnimVelocity == m_fTarget) m_fTarget = m_fAnimVelocity / 2;
    }


}
