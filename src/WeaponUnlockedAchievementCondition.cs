/*
 * Completes when the unlocked weapon in the event data, a boxed weapon value, equals the weapon
 * given at construction; other weapons are ignored and no progress is sent.
 */
using UnityEngine;

public class WeaponUnlockedAchievementCondition : AchievementCondition {
	WeaponTypes m_eWeapon;

	//Public Methods
	public WeaponUnlockedAchievementCondition( string strAchievementID, AchievementReportFailBehaviour pAchievementCache, AchievementReporter pAchievementReporter, WeaponTypes eWeapon ) :  base( strAchievementID, pAchievementCache, pAchievementReporter ){
		m_eWeapon = eWeapon;
	}
	
	public override void Update ( string strEvent, object pData )
	{
		WeaponTypes eWeapon = (WeaponTypes)(int)pData;
		if (eWeapon == m_eWeapon) {
			OnComplete();
		}
	}
}
