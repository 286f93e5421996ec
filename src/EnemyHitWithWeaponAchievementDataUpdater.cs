/*
 * Event handler that records an enemy hit in the current save's achievement data, but only for
 * weapons in the list given at construction.
 */
using UnityEngine;

public class EnemyHitWithWeaponAchievementDataUpdater {
	private WeaponTypes[] m_pValidWeaponsInHitCondition;

	public EnemyHitWithWeaponAchievementDataUpdater( WeaponTypes[] pWeapons ) {
		m_pValidWeaponsInHitCondition = pWeapons;
	}

	private bool IsValidWeaponInEnemyHitCondition( WeaponTypes eWeapon ) {
		for (int iWeapIndex = 0; iWeapIndex < m_pValidWeaponsInHitCondition.Length; iWeapIndex++) {
			if (m_pValidWeaponsInHitCondition[ iWeapIndex ] == eWeapon) {
				return true;
			}
		}
		return false;
	}

	public void EnemyHitWithWeapon( string strEvent, object pParam ) {
		// Payload is {enemy, weapon}; both are unboxed through int before the enum cast, so each
		// element must be a boxed enum value or a boxed int.
		object[] pParamArray = (object[])pParam;
		EnemyTypes eEnemy = (EnemyTypes)(int)pParamArray[0];
		WeaponTypes eWeapon = (WeaponTypes)(int)pParamArray[1];

		if (!IsValidWeaponInEnemyHitCondition(eWeapon)) {
			return;
		}

		SaveData pCurrentSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
		pCurrentSave.GetAchievementData().EnemyHitWithWeapon( eEnemy, eWeapon );
	}
}
