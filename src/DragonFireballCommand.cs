/*
 * Runs one fireball attack. On its first update it sets the FireBall animator trigger and moves
 * straight to waiting. The fireball object is created only when a SpawnFireball message arrives
 * through HandleMessage. After more than three seconds of waiting, completion is reported.
 */
using UnityEngine;

public class DragonFireballCommand : BaseDragonCommand {
	private const string FIREBALL_SPAWN = "SpawnFireball";
	private enum State { FIREBALL, WAIT, COMPLETE };
	private const float WAIT_TIME = 3.0f;

	private State m_eState;
	private Transform m_pDragonTransform;
	private Animator m_pDragonAnimator;
	
	private float m_fStateWaitTime;

	private AllEnemyData.EnemyStatistics m_pStatistics;

	public DragonFireballCommand(Transform pDragonTransform, Animator pDragonAnimator, AllEnemyData.EnemyStatistics pStatistics){
		m_pDragonTransform = pDragonTransform;
		m_pDragonAnimator = pDragonAnimator;
		m_pStatistics = pStatistics;
		m_eState = State.FIREBALL;
	}

	public override void Update (float fDeltaTime) {
		switch (m_eState) {
		case State.FIREBALL:
			m_pDragonAnimator.SetTrigger ("FireBall");
			m_eState = State.WAIT;
			break;
		case State.WAIT:
			// The wait is timed from the trigger frame, not from the spawn message, because that
			// message sets WAIT again without resetting the timer.
			m_fStateWaitTime += fDeltaTime;
			if (m_fStateWaitTime > WAIT_TIME) {
				CommandComplete ();
			}
			break;
		}
	}

	public override void DragonDamaged (int iDamage) {}

	private void SpawnFireball () {
		LevelCreator pLevelCreator = Camera.main.GetComponent<LevelController> ().GetCurrentLevelCreator ();

		GameObject pFireball = GameObject.Instantiate (Singleton<PrefabPreloader>.Instance.GetPrefab (Prefabs.DragonFireball));
		// The projectile starts at the head-top child, which is found by path under the dragon.
		pFireball.transform.position = m_pDragonTransform.FindChild ("Dragon/Head/HeadTop").position;
		// Wiring the projectile straight to the level creator's DamageWall means its castle hit
		// damages the wall without going through this command's DamageWall callback.
		pFireball.GetComponent<DragonFireballProjectile>().HitCastle += pLevelCreator.DamageWall;
		// The stats must be set before any castle hit, because the projectile reads its damage
		// from them.
		pFireball.GetComponent<DragonFireballProjectile>().SetData (m_pStatistics);
		SceneAudio.GetInstance ().PlayAudio (SoundEffectPaths.FIRE_ARROWS);
		EnableSmokeParticles ();
	}

	private void EnableSmokeParticles () {
		ParticleSystem pSmokeSystem = m_pDragonTransform.FindChild("Dragon/Head/Smoke").GetComponent<ParticleSystem>();
		pSmokeSystem.gameObject.SetActive (true);
		pSmokeSystem.Play ();
	}
	
	public override void HandleMessage(string strMessageType) {
		switch (strMessageType) {
		case DragonEnemyController.DRAGON_DYING:
			m_pDragonAnimator.SetBool ("HeadButt", false);
			m_pDragonAnimator.SetBool ("Retreat", false);
			break;
			
		case FIREBALL_SPAWN:
			// The spawn arrives while the command is already waiting, so setting WAIT again does
			// not change the state or restart the timer.
			m_eState = State.WAIT;
			SpawnFireball ();
			break;
			
		default: break;
		}
	}
}
