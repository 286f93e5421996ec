/*
 * A pumpkin enemy that takes weapon hits through two child colliders. It switches to half-damaged
 * art at half health and is destroyed half a second after its health reaches zero. Start reads
 * health from the enemy data, finds its child objects and animators, registers with the level
 * creator for sprite sorting, and subscribes both child colliders to the same handler.
 */
using UnityEngine;
using System.Collections;
using System;

public class PumpkinController : SortableSprite
{
	protected AllEnemyData.EnemyStatistics m_pStats;

	private const float DIST_TO_BOTTOM = 0.5f;
	private Animator m_pHitAnimator;
	private Animator m_pExplosionAnimator;
	private int m_iHealth;
	private GameObject m_pFullPumpkin;
	private GameObject m_pHalfPumpkin;

	private void Start ()
	{
		// Passes the pumpkin's distance to its bottom edge to the sortable base.
		base.Initialise(DIST_TO_BOTTOM);
		m_pStats = Singleton<AllEnemyData>.Instance.GetEnemyData(EnemyTypes.Pumpkin);
		m_iHealth = m_pStats.iHealth;
		m_pFullPumpkin = transform.FindChild("FullPumpkin").gameObject;
		m_pHalfPumpkin = transform.FindChild("HalfPumpkin").gameObject;
		m_pHitAnimator = GetComponent<Animator>();
		m_pExplosionAnimator = transform.FindChild("Explosion").GetComponent<Animator>();
		// A LevelController must be on the main camera when this runs.
		LevelCreator pCreator = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator();
		pCreator.AddObjectToSortables(this);
		SetUpColliders();
	}

	private void SetUpColliders()
	{
		EnemyColliderListener pHealthyCollider = transform.FindChild("FullPumpkin").GetComponent<EnemyColliderListener>();
		pHealthyCollider.OnTrigger += OnCollision;
		EnemyColliderListener pUnhealthyCollider = transform.FindChild("HalfPumpkin").GetComponent<EnemyColliderListener>();
		pUnhealthyCollider.OnTrigger += OnCollision;
	}
	private void OnCollision(Collider2D pCollider)
	{
		// Once dead, later hits are ignored and do not use up the weapon's hit.
		if(m_iHealth <= 0)
		{
			return;
		}
		foreach(WeaponTypes eWeaponType in Enum.GetValues(typeof(WeaponTypes)))
		{
			if(pCollider.name == eWeaponType.ToString())
			{
				Weapon pWeapon = pCollider.transform.parent.GetComponent<Weapon>();
				
				if(pWeapon.CanDamage())
				{
					pWeapon.HitTarget();
					m_pExplosionAnimator.SetTrigger("Explode");
					m_pHitAnimator.SetTrigger("Hit");
					// The damage statistic is truncated to an int.
					int iDamage = (int)pWeapon.GetStatistic(WeaponStats.Damage);
					m_iHealth -= iDamage;
					if(m_iHealth <= 0)
					{
						StartCoroutine(DestroyAfterPumpkinAnim());
					}
					else if(m_iHealth <= (float)m_pStats.iHealth / 2f)
					{
						m_pHalfPumpkin.SetActive(true);
						m_pFullPumpkin.SetActive(false);
					}
				}
			}
		}
	}

	/// <summary>
	/// Both art objects are hidden right away, while the separate Explosion child stays, and the
	/// object is destroyed after 0.5 seconds.
	/// </summary>
	private IEnumerator DestroyAfterPumpkinAnim()
	{
		m_pHalfPumpkin.SetActive(false);
		m_pFullPumpkin.SetActive(false);
		yield return new WaitForSeconds(0.5f);
		Destroy (gameObject);
	}
}
