/*
 * Runs one headbutt as a state machine: the dragon flies to a centre point, charges the castle
 * with growing speed, bounces back, pauses, then returns to centre and reports completion. Hitting
 * the castle point sends headbutt damage through DamageWall, plays a sound and shakes the camera.
 * Damage taken during the charge is summed, and twenty or more cuts the charge short and goes
 * straight to the retreat.
 */
using UnityEngine;

public class DragonHeadbuttCommand : BaseDragonCommand {
	
	private enum State { MOVE_TO_CENTRE, HEADBUTT, REBOUND, WAIT, RETREAT };
	private const string HEADBUTT_ATTACK_TYPE = "Headbutt";
	
	private Vector2 CENTRE_POS = new Vector2(17.0f, 0.0f);
	private Vector2 CASTLE_POS = new Vector2(7.2f, 0.0f);
	private const float SPEED = 5.0f;
	
	private const float HEADBUTT_ACCELERATION = 0.125f;
	private const float REBOUND_DECELERATION = 0.25f;

	private const float REBOUND_WAIT_TIME = 1.0f;
	private const int DAMAGE_TO_TRIGGER_RETREAT = 20;
	
	private State m_eState;
	private Transform m_pDragonTransform;
	private Animator m_pDragonAnimator;
	private float m_fVelocity;
	private float m_fStateWaitTime;
	private int m_iDamageTakenSinceCommandStart;
	private bool m_bDamageCountsTowardsRetreat;

	private AllEnemyData.EnemyStatistics m_pStatistics;
	
	public DragonHeadbuttCommand(Transform pDragonTransform, Animator pDragonAnimator, AllEnemyData.EnemyStatistics pStatistics){
		m_pDragonTransform = pDragonTransform;
		m_pDragonAnimator = pDragonAnimator;
		m_pStatistics = pStatistics;
		m_eState = State.MOVE_TO_CENTRE;
	}
	
	public override void Update (float fDeltaTime) {
		switch (m_eState) {
		case State.MOVE_TO_CENTRE:
			m_pDragonTransform.position = Vector2.MoveTowards (m_pDragonTransform.position, CENTRE_POS, SPEED * fDeltaTime);

			// Each move ends within a 0.1 tolerance of its target, not on exact arrival.
			if (Vector2.Distance(m_pDragonTransform.position, CENTRE_POS) < 0.1f) {
				m_eState = State.HEADBUTT;
				m_pDragonAnimator.SetBool ("HeadButt", true);
				StartCountingDamageTowardRetreat ();
			}
			break;
		case State.HEADBUTT:
			// Velocity here is a per-frame distance: it grows by 0.125 per second but is passed to
			// MoveTowards without fDeltaTime. Example: at 60 frames per second, velocity rises by
			// about 0.002 each frame.
			m_fVelocity += HEADBUTT_ACCELERATION * fDeltaTime;
			m_pDragonTransform.position = Vector2.MoveTowards (m_pDragonTransform.position, CASTLE_POS, m_fVelocity);

			if (Vector2.Distance(m_pDragonTransform.position, CASTLE_POS) < 0.1f) {
				DamageWall (m_pStatistics.pAttackStrengths[HEADBUTT_ATTACK_TYPE], HEADBUTT_ATTACK_TYPE, m_pDragonTransform.position);
				SceneAudio.GetInstance ().PlayAudio (SoundEffectPaths.BIG_WALL_HIT);
				Camera.main.GetComponent<CameraController>().TriggerShake ();
				m_eState = State.REBOUND;
				// Negating the speed starts the rebound. REBOUND subtracts this negative velocity
				// from x, which moves the dragon right, away from the castle, while the
				// deceleration brings the velocity back toward zero.
				m_fVelocity = -m_fVelocity;
				m_pDragonAnimator.SetBool ("HeadButt", false);
				m_pDragonAnimator.SetBool ("HeadButtComplete", true);
				StopCountingDamageTowardRetreat ();
			}
			break;
		case State.REBOUND:
			m_fVelocity += REBOUND_DECELERATION * fDeltaTime;
			m_pDragonTransform.position = new Vector2(m_pDragonTransform.position.x - m_fVelocity, m_pDragonTransform.position.y);
			// Once the velocity passes zero, the dragon would start moving back toward the castle,
			// so the rebound ends there.
			if (m_fVelocity > 0.0f) {
				m_eState = State.WAIT;
			}
			break;
		case State.WAIT:
			m_fStateWaitTime += fDeltaTime;
			if (m_fStateWaitTime > REBOUND_WAIT_TIME) {
				m_eState = State.RETREAT;
			}
			break;
		case State.RETREAT:
			m_pDragonTransform.position = Vector2.MoveTowards (m_pDragonTransform.position, CENTRE_POS, SPEED * fDeltaTime);

			if (Vector2.Distance(m_pDragonTransform.position, CENTRE_POS) < 0.1f) {
				// Clearing both flags covers both ways into RETREAT: a finished charge sets
				// HeadButtComplete, and an early retreat sets Retreat.
				CommandComplete ();
				m_pDragonAnimator.SetBool ("HeadButtComplete", false);
				m_pDragonAnimator.SetBool ("Retreat", false);
			}
			break;
		}

	}

	private void StartCountingDamageTowardRetreat () {
		m_bDamageCountsTowardsRetreat = true;
	}

	private void StopCountingDamageTowardRetreat () {
		m_bDamageCountsTowardsRetreat = false;
	}

	public override void DragonDamaged (int iDamage) {
		// Damage only counts during the charge, and an early retreat skips the wall hit entirely.
		// Example: hits of 8, 8 and 5 total 21, so the third hit triggers the retreat.
		if (m_bDamageCountsTowardsRetreat) {
			m_iDamageTakenSinceCommandStart += iDamage; 
			if (m_iDamageTakenSinceCommandStart >= DAMAGE_TO_TRIGGER_RETREAT) {
				StopCountingDamageTowardRetreat ();
				m_pDragonAnimator.SetBool ("HeadButt", false);
				m_pDragonAnimator.SetBool ("Retreat", true);
				m_eState = State.RETREAT;
			}
		}
	}
	
	public override void HandleMessage(string strMessageType) {
		switch (strMessageType) {
		case DragonEnemyController.DRAGON_DYING:
			m_pDragonAnimator.SetBool ("HeadButt", false);
			m_pDragonAnimator.SetBool ("Retreat", false);
			break;
			
		default: break;
		}
	}
}
