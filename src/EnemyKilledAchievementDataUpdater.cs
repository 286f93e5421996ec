/*
 * Event handler that forwards a kill to the current save's achievement data when the enemy type is
 * in the list given at construction.
 */
using UnityEngine;

public class EnemyKilledAchievementDataUpdater {
	EnemyTypes[] m_pValidEnemyTypes;

	public EnemyKilledAchievementDataUpdater( EnemyTypes[] pEnemies ) {
		m_pValidEnemyTypes = pEnemies;
	}

	public void EnemyKilled( string strEvent, object pParams ) {
		// Unlike the hit updater, the payload here is a single boxed enemy value, not an array.
		EnemyTypes eEnemy = (EnemyTypes)(int)pParams;

		if (IsValidEnemyInKillData( eEnemy )) {
			SaveData pCurrentSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
			pCurrentSave.GetAchievementData().EnemyKilled( eEnemy );
		}
	}

	private bool IsValidEnemyInKillData( EnemyTypes eEnemy ) {
		bool bFound = false;
		for (int iEnemyIndex = 0; iEnemyIndex < m_pValidEnemyTypes.Length; iEnemyIndex++) {
			if (m_pValidEnemyTypes[ iEnemyIndex ] == eEnemy) {
				bFound = true;
			}
		}

		return bFound;
	}
}
