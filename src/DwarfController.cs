/*
 * Melee enemy that walks left until it reaches an attack x offset from the castle's curved front
 * at its height. There it clamps in place and sets the at-castle animator flag. WallAttacked plays
 * a clang and damages the wall with the axe strength, unless the dwarf is paused or has no health
 * left. Dying sets the dead flag, and EndDeathAnim then drops coins and reports the death.
 */
using UnityEngine;

public class DwarfController : EnemyBase {
	
	private enum State { NORMAL, ATTACKING, DEAD }
	
	public const string ATTACK_TYPE = "Axe";
	
	private const float HALF_HEIGHT = 0.8f;
	private const float DIST_TO_BOTTOM_OF_ENEMY = 0.21f;
	private const float CASTLE_ATTACK_OFFSET = 0.7f;	
	
	private State eState;
	
	private float m_fXMoveToPos;	
	private int m_iAttackStrength;
	
	public override void Initialise () {
		Initialise (DIST_TO_BOTTOM_OF_ENEMY, EnemyTypes.Dwarf);
		eState = State.NORMAL;
		
		EnemyHit += HitCallback;
		EnemyDying += DyingCallback;

		// The attack x is computed once, from the starting y. Example: a curve value of 1.0 gives
		// 1.7.
		m_fXMoveToPos = CASTLE_ATTACK_OFFSET + CastleController.GetExtraAttackXCurveAtYPos (transform.position.y);
		m_iAttackStrength = m_pEnemyStats.pAttackStrengths [ATTACK_TYPE];
	}
	
	protected override void UpdateEnemy(float fDeltaTime) {
		if (m_bIsPaused) {
			return;
		}
		
		if (eState == State.NORMAL) {
			MoveEnemy (m_pEnemyStats.fSpeed, fDeltaTime);
		}
		
		// This check runs in every state. After a hit resets the state to NORMAL, the next update
		// moves the dwarf left past the point, and this clamps it back into ATTACKING.
		if (transform.position.x <= m_fXMoveToPos) {
			transform.position = new Vector2 (m_fXMoveToPos, transform.position.y);
			eState = State.ATTACKING;
			m_pAnimator.SetBool ("bAtCastle", true);
		}
	}
	
	public void HitCallback(WeaponTypes eWeapon, int iDamage) {
		eState = State.NORMAL;
	}
	
	
	private void DyingCallback(GameObject pEnemy) {
		m_pAnimator.SetBool ("bDead", true);
		eState = State.DEAD;
	}
	
	public void EndDeathAnim() {		
		CreateCoin (new Vector2(transform.position.x, transform.position.y), m_pEnemyStats.iCoins);
		EnemyDead (gameObject, EnemyTypes.Dwarf);
	}
	
	public void WallAttacked () {
		// Zero or negative health blocks the attack, so a dying dwarf does no wall damage.
		if (m_bIsPaused || m_pHealth.GetHealth() <= 0) {
			return;
		}
		SceneAudio.GetInstance ().PlayAudio (SoundEffectPaths.CLANG);
		HitCastleWall (m_iAttackStrength, ATTACK_TYPE, transform.position);
	}
}
