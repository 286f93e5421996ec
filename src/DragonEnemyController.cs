/*
 * Boss controller that drives the dragon by running one command object at a time. The dragon idles
 * in a fly command, and after more than three seconds of idling it builds the next command from
 * the current attack pattern's order and advances a wrapping index. A non-idle command reports
 * completion through CommandComplete, which swaps back to idle, and reports wall hits through
 * DamageWall. Hits feed the remaining health to the progress component, which may change the
 * pattern, and dying replaces the current command with the death walk.
 */
using UnityEngine;

public class DragonEnemyController : EnemyBase {
	public enum DragonType { Easy, Hard };
	public const string DRAGON_DYING = "DragonDying";
	private const float DIST_TO_BOTTOM_OF_ENEMY = 1.5f;
	private const float TIME_BETWEEN_ACTIONS = 3.0f;

	public DragonType m_eDifficulty;

	private BaseDragonCommand m_pCurrentAction;
	private int m_iCommandIndex;
	private float m_fTimeInIdleFly;

	private DragonDifficultyData m_pDifficultyData;
	private DragonProgressComponent m_pProgress;
	private DragonAttackPattern m_pCurrentPattern;

	public override void Initialise () {
		EnemyTypes eType = EnemyTypes.Dragon;
		// Hard dragons register under the HardDragon enemy type and all others under Dragon.
		if (m_eDifficulty == DragonType.Hard) {
			eType = EnemyTypes.HardDragon;
		}
		Initialise (DIST_TO_BOTTOM_OF_ENEMY, eType);
		m_pCurrentAction = new DragonIdleFlyCommand (transform, GetComponent<Animator>(), m_pEnemyStats);
		m_pHealth.ShowHealtBar ();

		EnemyDying += DyingCallback;
		EnemyHit += HitCallback;

		m_pDifficultyData = DragonDifficultyResourceLocator.GetData (m_eDifficulty);
		// Full health is read once here, so every later pattern fraction is measured against the
		// health at initialise time.
		m_pProgress = new DragonProgressComponent (m_pHealth.GetHealth (), gameObject);
		m_pCurrentPattern = m_pProgress.GetCurrentPattern ();
	}

	protected override void UpdateEnemy (float fDeltaTime) {
		
		if (m_bIsPaused) {
			return;
		}
		
		m_pCurrentAction.Update (fDeltaTime);

		UpdateTimers (fDeltaTime);
	}

	private void UpdateTimers (float fDeltaTime) {
		// Only the idle command accumulates time, so the timer stands still while an attack runs.
		// CurrentCommandComplete zeroes it on the return to idle.
		if (m_pCurrentAction is DragonIdleFlyCommand) {
			m_fTimeInIdleFly += fDeltaTime;
			if (m_fTimeInIdleFly > TIME_BETWEEN_ACTIONS) {
				// The command is picked before the index advances, so the first attack uses entry
				// 0. Example: an order of length 3 runs entries 0, 1, 2, 0 and so on.
				PickNextCommand ();
				IncreaseCommandIndex ();
				m_fTimeInIdleFly = 0.0f;
			}
		} 
	}

	private void IncreaseCommandIndex () {
		m_iCommandIndex ++ ;
		if (m_iCommandIndex >= m_pCurrentPattern.GetCommandOrder().Length) {
			m_iCommandIndex = 0;
		}
	}

	private void PickNextCommand () {
		// Clearing the old command's callbacks before dropping it stops it from reporting
		// completion or wall hits to this controller after it is replaced.
		if (m_pCurrentAction != null) {
			m_pCurrentAction.CommandComplete = null;
			m_pCurrentAction.DamageWall = null;
			m_pCurrentAction = null;
		}

		Animator pAnimator = GetComponent<Animator>();

		DragonCommands eCommand = m_pCurrentPattern.GetCommandOrder()[m_iCommandIndex];

		switch (eCommand) {
		case DragonCommands.Headbutt:
			m_pCurrentAction = new DragonHeadbuttCommand (transform, pAnimator, m_pEnemyStats);
			break;
		case DragonCommands.BreatheFire:
			m_pCurrentAction = new DragonBreathFireCommand (transform, pAnimator, m_pEnemyStats);
			break;
		case DragonCommands.Summon:
			m_pCurrentAction = new DragonSummonEnemiesCommand (transform, pAnimator, m_pEnemyStats, m_pDifficultyData.GetSummonData());
			break;
		case DragonCommands.Fireball:
			m_pCurrentAction = new DragonFireballCommand (transform, pAnimator, m_pEnemyStats);
			break;
		}

		m_pCurrentAction.CommandComplete = CurrentCommandComplete;
		m_pCurrentAction.DamageWall = HitCastleWall;
	}

	private void CurrentCommandComplete () {
	
		Animator pAnimator = GetComponent<Animator>();

		m_pCurrentAction = new DragonIdleFlyCommand (transform, pAnimator, m_pEnemyStats);
		m_fTimeInIdleFly = 0.0f;
	}

	private void HitCallback (WeaponTypes eWeapon, int iDamage) {
		// The command sees the damage first, which the headbutt uses to decide on an early
		// retreat. Progress is then updated from the remaining health. The index is wrapped
		// because a new pattern's order may be shorter than the old one.
		m_pCurrentAction.DragonDamaged (iDamage);
		m_pProgress.Update (m_pHealth.GetHealth ());
		m_pCurrentPattern = m_pProgress.GetCurrentPattern ();
		if (m_iCommandIndex >= m_pCurrentPattern.GetCommandOrder().Length) {
			m_iCommandIndex = 0;
		}
	}
	
	private void DyingCallback (GameObject pEnemy) {
		// The current command gets the dying message before it is replaced, so it can clear its
		// own animator flags.
		m_pCurrentAction.HandleMessage(DRAGON_DYING);
		
		Animator pAnimator = GetComponent<Animator>();
		
		m_pCurrentAction = new DragonDieCommand (transform, pAnimator);
	}
	
	public void EndDeathAnim(){
		// Coins drop one unit left of the dragon, and then the dead dragon is reported with its
		// stored enemy type.
		CreateCoin.Invoke(new Vector2(transform.position.x - 1, transform.position.y), m_pEnemyStats.iCoins);
		EnemyDead.Invoke(gameObject, m_eEnemyType);
	}

	public override void HandleMessage(string strMessage) {
		base.HandleMessage (strMessage);
		// Every message is also forwarded to the current command, which gives a command's own
		// messages, such as the fireball spawn, a way to reach it.
		m_pCurrentAction.HandleMessage (strMessage);
	}
}
