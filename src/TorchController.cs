/*
 * Runs one torch. After each relight it burns for a random 7.5 to 15 seconds, and its flame,
 * shadow width and light angle shrink with the fraction of time remaining. It then goes out once
 * and reports an extinguished torch to statistics. A fire arrow that allows it relights the torch,
 * and the looping torch sound follows the same fraction.
 */
using UnityEngine;

public class TorchController : PausableObject
{
	private const float MIN_EXTINGUISH_TIME = 7.5f;
	private const float MAX_EXTINGUISH_TIME = 15.0f;

	private const float MAX_ANGLE = 100;

	private const float FLAME_FULL_SCALE = 2.0f;

	private float m_fTotalExtinguishTime;
	private float m_fTimeToExtinguish;

	private Light m_pLight;
	private Transform m_pFlame;

	private Transform m_pShadow;

	private bool m_bLit;

	private StatisticsController m_pStatistics;

	private PersistentSoundEffects m_pTorchSounds;

	// Use this for initialization
	private void Start ()
	{
		m_pLight = transform.FindChild("LightContainer/Light").GetComponent<Light>();
		m_pFlame = transform.FindChild("Flame");

		m_pShadow = transform.FindChild("Torch/ShadowContainer");
		m_pStatistics = Camera.main.GetComponent<StatisticsController>();

		m_pTorchSounds = new PersistentSoundEffects(gameObject, "Torch");
		
		Animator pTorchAnim = transform.FindChild ("LightContainer/Light").GetComponent<Animator>();
		// Advances the light animation by a random 0 to 1.5 seconds, so torches started together
		// are not in step.
		pTorchAnim.Update(Random.Range(0, 1.5f));

		Relight();
	}
	
	// Update is called once per frame
	private void Update ()
	{
		// Remaining time over total time: with 4 of 10 seconds left this is 0.4, giving flame
		// scale 0.8, spot angle 40 and sound volume 0.4.
		float fLerpValue = m_fTimeToExtinguish / m_fTotalExtinguishTime;

		// Runs before the pause check, so the sound keeps playing and tracking the fraction while
		// paused.
		m_pTorchSounds.Update(fLerpValue);
		
		if(m_bIsPaused)
		{
			return;
		}
		
		// Extinguish
		if(m_fTimeToExtinguish > 0)
		{
			m_fTimeToExtinguish -= Time.deltaTime;

			m_pFlame.localScale = new Vector3(fLerpValue * FLAME_FULL_SCALE, fLerpValue * FLAME_FULL_SCALE, 1);
			m_pLight.spotAngle = fLerpValue * MAX_ANGLE;
			m_pShadow.localScale = new Vector2(fLerpValue * FLAME_FULL_SCALE, m_pShadow.localScale.y);
		}
		else if(m_bLit)
		{
			// m_bLit makes this branch run once per burnout, so each torch adds a single
			// TorchesExtinguished until it is relit.
			m_pFlame.localScale = Vector2.zero;
			m_pLight.spotAngle = 0;

			m_pLight.enabled = false;

			m_bLit = false;

			// Update Statistics
			StatisticsDataTypes.TorchesExtinguished pTorchesExtinguished = new StatisticsDataTypes.TorchesExtinguished(1);
			m_pStatistics.UpdateData(pTorchesExtinguished);
		}
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		if(other.GetComponent<FireArrowAnimationController>() != null)
		{
			FireArrowController pArrowController = other.transform.parent.GetComponent<FireArrowController>();

			// Ask if the arrow can or should light things
			if(pArrowController.CanLightTorch())
			{
				// Relight the torch
				Relight();

				// Tell the arrow it successfully hit and lit a torch
				pArrowController.TorchCollide();
			}
		}
	}

	/// <summary>
	/// Also reached for a lit torch, which restarts the timer with a fresh random duration; both
	/// totals are set to the same value, so the fraction starts at 1.
	/// </summary>
	private void Relight()
	{
		m_fTotalExtinguishTime = m_fTimeToExtinguish = PickNextExtinguishTime();
		m_pLight.enabled = true;
		m_bLit = true;
	}

	private float PickNextExtinguishTime()
	{
		//Random the time before the light extinguishes
		return Random.Range(MIN_EXTINGUISH_TIME, MAX_EXTINGUISH_TIME);
	}

	public bool IsLit()
	{
		return m_bLit;
	}
}
