/*
 * Makes a fading camera shake through the weight of animator layer 1. TriggerShake sets a target
 * of 1 that drops by one per second, and Update eases the layer weight toward it.
 */
using UnityEngine;

public class CameraShakeComponent
{
	private const float SHADE_DAMPENER = 0.25f;
	private Animator m_pAnim;
	private float m_fTendTowards = 0;

	public CameraShakeComponent(Animator pAnim)
	{
		m_pAnim = pAnim;
	}

	public void Update(float fDelta)
	{
		m_fTendTowards -= fDelta;
		m_fTendTowards = Mathf.Max(0.0f, m_fTendTowards);
		float fWeight = Mathf.Lerp(m_pAnim.GetLayerWeight(1), m_fTendTowards, fDelta / SHADE_DAMPENER);
		m_pAnim.SetLayerWeight(1, fWeight);
	}

	public void TriggerShake()
	{
		m_fTendTowards = 1;
	}
}
