/*
 * Fireball projectile that flies left at eight units per second until it hits something. Touching
 * the castle reports the fireball damage from its stats through HitCastle, starts the hit-castle
 * animation and shakes the camera. Touching an active weapon tells that weapon it hit. The object
 * destroys itself when its animation listener reports completion.
 */
using UnityEngine;
using System;

public class DragonFireballProjectile : SortableSprite {

	public Action<int, string, Vector2> HitCastle = delegate {};
	
	private const string ATTACK_TYPE = "FireBall";
	
	private const float HALF_HEIGHT = 0.25f;
	private const float SPEED = 8.0f; 
	
	protected AllEnemyData.EnemyStatistics m_pStatistics;
	protected Animator m_pAnimator;
	
	private bool m_bCanDamage;
		
	// Use this for initialization
	void Awake () {
		Initialise (HALF_HEIGHT);
		m_pAnimator = GetComponent<Animator>();
		// A pausable animator is created for this sprite and the animator.
		new PausableAnimator (this, m_pAnimator);
		m_bCanDamage = true;

		GetComponent<IntroScreenAnimationListener>().OnAnimationComplete += FinishAnim;
		
		LevelCreator pLevelCreator = Camera.main.GetComponent<LevelController> ().GetCurrentLevelCreator ();
		pLevelCreator.AddObjectToSortables (this);
	}
	
	// Update is called once per frame
	void Update () {
		if (m_bIsPaused) {
			return;
		}
		
		// The damage flag doubles as the moving flag, so after one hit the fireball stays in place
		// for its hit animation.
		if (m_bCanDamage) {
			transform.position = new Vector2 (transform.position.x - SPEED * Time.deltaTime, transform.position.y);
		}
	}
	
	void OnTriggerEnter2D(Collider2D other){
		
		if (!m_bCanDamage) {
			return;
		}
		
		if (other.name == "Castle"){
			m_bCanDamage = false;

			HitCastle (m_pStatistics.pAttackStrengths[ATTACK_TYPE], ATTACK_TYPE, transform.position);
			m_pAnimator.SetBool ("bHitCastle", true);
			Camera.main.GetComponent<CameraController>().TriggerShake ();
		}
		
		// Weapons are recognised by a collider name equal to a WeaponTypes member name. The Weapon
		// component sits on the collider's parent.
		foreach (WeaponTypes type in Enum.GetValues(typeof(WeaponTypes))){
			if(other.name == (type).ToString())
			{
				Weapon pWeapon = other.transform.parent.GetComponent<Weapon>();
				if (pWeapon != null && pWeapon.CanDamage()) {
					pWeapon.HitTarget ();
					m_pAnimator.SetBool ("bHit", true);
					m_bCanDamage = false;
				}
			}
		}
	}

	/// <summary>
	/// This must be called before a castle hit, because the hit reads the attack strength from
	/// these stats.
	/// </summary>
	public void SetData (AllEnemyData.EnemyStatistics pStatistics) {
		m_pStatistics = pStatistics;
	}
	
	private void FinishAnim(){
		Destroy (gameObject);
	}
}
