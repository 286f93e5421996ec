/*
 * Cycles weapons on a shake: each frame it sums the absolute per-axis difference between
 * Input.acceleration and m_pPreviousAccel, keeps the last 60 sums, and fires CycleWeapon when
 * their average exceeds 1.8, then clears the samples and pauses for 0.35 seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIComponentWeaponBarInputTVOS : UIComponentWeaponBarInput
{
	private Queue<float>		m_pRollingAverage		= new Queue<float>();
	private Vector3				m_pPreviousAccel		= Vector2.zero;

	private const int			MAX_QUEUE_LENGTH = 60;
	private const float			SHAKE_THRESHOLD = 1.8f;
	private const float			COOL_DOWN_TIME = 0.35f;

	private float				m_fCoolDownTime = 0f;

	public UIComponentWeaponBarInputTVOS()
	{}

	public override void Update(float fDelta)
	{
		// While cooling down no samples are taken, so motion right after a cycle is ignored.
		if(m_fCoolDownTime > 0f)
		{
			m_fCoolDownTime -= Time.deltaTime;
			return;
		}

		float fXAccel = Mathf.Abs(Input.acceleration.x - m_pPreviousAccel.x);
		float fYAccel = Mathf.Abs(Input.acceleration.y - m_pPreviousAccel.y);
		float fZAccel = Mathf.Abs(Input.acceleration.z - m_pPreviousAccel.z);

		float fTotal = fXAccel + fYAccel + fZAccel;

		m_pRollingAverage.Enqueue(fTotal);
		if (m_pRollingAverage.Count > MAX_QUEUE_LENGTH)
		{
			m_pRollingAverage.Dequeue();
		}

		float fShakePower = GetAverageShake();
		if (fShakePower > SHAKE_THRESHOLD)
		{
			CycleWeapon.Invoke();
			ClearShakeData();
			StartCoolDown();
		}
	}

	

	private float GetAverageShake()
	{
		float fTotal = 0;
		float[] pArray = m_pRollingAverage.ToArray();
		for (int i = 0; i < pArray.Length; i++)
		{
			fTotal += pArray[i];
		}

		// Divides by the full window size, not the sample count, so a partly filled queue averages
		// low: 30 samples of 3.6 give 108 / 60 = 1.8, not above the threshold.
		return fTotal / MAX_QUEUE_LENGTH;
	}

	private void ClearShakeData()
	{
		// With the queue emptied, it must refill with strong samples before another cycle can
		// fire.
		m_pRollingAverage.Clear();
		m_pPreviousAccel = Vector3.zero;
	}

	private void StartCoolDown()
	{
		m_fCoolDownTime = COOL_DOWN_TIME;
	}
}
