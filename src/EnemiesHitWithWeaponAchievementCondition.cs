/*
 * Completes when every target enemy type appears in the list of enemies hit with the target
 * weapon; otherwise reports the fraction of targets hit.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnemiesHitWithWeaponAchievementCondition : AchievementCondition {
	//Variables
	private EnemyTypes[] m_pTargetEnemies;
	private WeaponTypes m_eTargetWeapon;

	//Public Methods
	public EnemiesHitWithWeaponAchievementCondition( string strAchievementID, AchievementReportFailBehaviour pAchievmentCache, AchievementReporter pAchievementReporter, EnemyTypes[] pEnemies, WeaponTypes eWeapon ) : base( strAchievementID, pAchievmentCache, pAchievementReporter ) {
		m_pTargetEnemies = pEnemies;
		m_eTargetWeapon = eWeapon;
	}

	public override void Update ( string strEvent, object pData )
	{
		// Data is {enemy types hit with that weapon, weapon}, and events for other weapons are
		// ignored. For example, 3 of 4 targets hit reports 0.75; an empty target array completes
		// at once, since 0 equals 0.
		object[] pDataArray = (object[])pData;
		List<EnemyTypes> eHitEnemies = (List<EnemyTypes>)pDataArray[0];
		WeaponTypes eHitWeapon = (WeaponTypes)(int)pDataArray[1];
		if (m_eTargetWeapon != eHitWeapon) {
			return;
		}

		int iNumEnemiesHit = 0;
		foreach (EnemyTypes eEnemy in m_pTargetEnemies) {
			if (eHitEnemies.Contains(eEnemy)){
				iNumEnemiesHit++;
			}
		}

		if (iNumEnemiesHit == m_pTargetEnemies.Length) {
			OnComplete();
		}
		else{
			OnIncrement (((float) iNumEnemiesHit)/((float) m_pTargetEnemies.Length));
		}
	}
}
