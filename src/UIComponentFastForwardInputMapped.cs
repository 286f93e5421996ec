/*
 * Turns speed-up and slow-down input axes into a fast-forward speed, starting each frame from the
 * shared slider's current position.
 */
using System;
using UnityEngine;

public class UIComponentFastForwardInputMapped : UIComponentFastForwardInput
{
	private const float SPEED_INCREASE_DAMPENER = 0.9f;

	private const float MIN_SPEED = 0.1f;

	private UIComponentFastForwardShared m_pFastForwardLogic;

	private float m_fSliderSpeed = 0.5f;

	public UIComponentFastForwardInputMapped(UIComponentFastForwardShared pFastForwardLogic)
	{
		this.m_pFastForwardLogic = pFastForwardLogic;
	}

	public override void Update(float fDelta)
	{
		this.m_fSliderSpeed = this.m_pFastForwardLogic.GetSliderPos();
		float speedUpModifier = InputMapper.GetSpeedUpModifier();
		float slowDownModifier = InputMapper.GetSlowDownModifier();
		// Inputs within 0.1 of zero are ignored; speed-up wins when both axes are active.
		if (Mathf.Abs(speedUpModifier) > 0.1f)
		{
			this.ModifySpeed(speedUpModifier);
		}
		else if (Mathf.Abs(slowDownModifier) > 0.1f)
		{
			this.ModifySpeed(-slowDownModifier);
		}
	}

	public override void ModifySpeed(float fAddition)
	{
		// The slider moves 0.9 * input * Time.deltaTime, clamped to 0..1; below 0.5 speed is twice
		// it, floored at 0.1, above it is 1 + (x - 0.5) * 10, so 0.25 gives 0.5 and 0.8 gives 4.
		float fSpeedIncrease = SPEED_INCREASE_DAMPENER * fAddition * Time.deltaTime;
		this.m_fSliderSpeed += fSpeedIncrease;
		this.m_fSliderSpeed = Mathf.Clamp01(this.m_fSliderSpeed);
		float fSpeed = 0f;
		if (this.m_fSliderSpeed < 0.5f)
		{
			fSpeed = Math.Max(this.m_fSliderSpeed * 2f, MIN_SPEED);
		}
		else
		{
			fSpeed = 1f + (this.m_fSliderSpeed - 0.5f) * 10f;
		}
		this.OnSpeedChange(fSpeed);
	}
}
