/*
 * Runs the summon. The enemies are created and the Howl trigger is set as soon as the command is
 * built, not on its first update. The dragon then moves to a centre point with speed ramping on
 * each frame, and each arrival advances the state from centre to howl to retreat. Every state
 * targets the same point, so completion follows two frames after the dragon reaches centre.
 */
using UnityEngine;

public class DragonSummonEnemiesCommand : BaseDragonCommand {
	private enum State { MOVE_TO_CENTRE, HOWL, RETREAT };
	private Vector2 CENTRE_POS = new Vector2(17.0f, 0.0f);
	private Transform m_pDragonTransform;
	private float m_fVelocity;
	private Vector2 m_pCurrentDestination;
	private AllEnemyData.EnemyStatistics m_pStatistics;
	private DragonSummonData[] m_pSummonData;
	private State m_eState;
	
	public DragonSummonEnemiesCommand(Transform pDragonTransform, Animator pDragonAnimator, AllEnemyData.EnemyStatistics pStatistics, DragonSummonData[] pSummonData){
		m_pDragonTransform = pDragonTransform;
		m_pStatistics = pStatistics;
		m_pSummonData = pSummonData;
		CreateEnemies ();
		pDragonAnimator.SetTrigger ("Howl");
		m_eState = State.MOVE_TO_CENTRE;
		m_pCurrentDestination = CENTRE_POS;
	}

	private void CreateEnemies () {
		LevelController pLevelController = Camera.main.GetComponent <LevelController>();
		foreach (DragonSummonData pData in m_pSummonData) {
			// Each summoned enemy is placed through the level creator at its slot position. A null
			// result is skipped, and each created enemy gets an InitialSetUpDummy setup behaviour.
			EnemyBase pEnemy = pLevelController.GetCurrentLevelCreator().CreateAndSortEnemy (pData.eEnemyType, pData.pPosition.x, pData.pPosition.y, string.Empty);
			if (pEnemy != null) {
				pEnemy.ProvideSetupBehaviour (new InitialSetUpDummy());
			}
		}
	}
	
	public override void Update (float fDeltaTime) {
		
		m_fVelocity += m_pStatistics.fWalkAcceleration;
		m_fVelocity = Mathf.Min (m_fVelocity, m_pStatistics.fSpeed);
		m_pDragonTransform.position = Vector2.MoveTowards (m_pDragonTransform.position, m_pCurrentDestination, m_fVelocity * fDeltaTime);
		
		if (Vector2.Distance(m_pDragonTransform.position, m_pCurrentDestination) < 0.1f) {
			CurrentStateEneded ();
		}
	}

	private void CurrentStateEneded () {
		switch (m_eState) {
		case State.MOVE_TO_CENTRE:
			m_eState = State.HOWL;
			break;
		case State.HOWL:
			m_eState = State.RETREAT;
			m_pCurrentDestination = CENTRE_POS;
			break;
		case State.RETREAT:
			CommandComplete ();
			break;
		}

		// Speed restarts from zero on every state change, including the change into completion.
		m_fVelocity = 0.0f;
	}
	
	public override void DragonDamaged (int iDamage) {}
	public override void HandleMessage(string strMessageType) {}
}
