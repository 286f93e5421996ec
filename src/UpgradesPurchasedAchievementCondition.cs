/*
 * Completes when every upgrade effect for the given weapon types has been bought to at least its
 * required level; otherwise reports the fraction bought. The single-string constructor wraps one
 * weapon type in a list.
 */
using UnityEngine;
using System.Collections.Generic;

public class UpgradesPurchasedAchievementCondition : AchievementCondition {
	//Variables
	List<string> m_pUpgradeTypes;

	//Public Methods
	public UpgradesPurchasedAchievementCondition( string strAchievementID, AchievementReportFailBehaviour pAchievementCache, AchievementReporter pAchievementReporter, List<string> pUpgradeTypes ) :  base( strAchievementID, pAchievementCache, pAchievementReporter ){
		m_pUpgradeTypes = pUpgradeTypes;
	}

	public UpgradesPurchasedAchievementCondition( string strAchievementID, AchievementReportFailBehaviour pAchievementCache, AchievementReporter pAchievementReporter, string pUpgradeType ) :  base( strAchievementID, pAchievementCache, pAchievementReporter ){
		m_pUpgradeTypes = new List<string>();
		m_pUpgradeTypes.Add(pUpgradeType);
	}

	public override void Update ( string strEvent, object pData )
	{
		int iTotalEffects = 0;
		int iPurchased = 0;
		object[] pDataArray = (object[])pData;
		List<SaveData.PurchasedUpgrade> pAllPurchased = (List<SaveData.PurchasedUpgrade>)pDataArray[1];

		// An effect counts once if any purchase matches its weapon, type and level, and the break
		// stops it being counted twice. For example, a bow with 3 effects and a spear with 2, with
		// four of them met, reports 4/5 = 0.8.
		foreach (string strWeaponType in m_pUpgradeTypes) {
			List<WeaponEffect> pAllEffects = Singleton<AllUpgradeInfo>.Instance.GetAllEffectsForWeapon(strWeaponType);
			iTotalEffects += pAllEffects.Count;
			foreach( WeaponEffect pEffect in pAllEffects){
				foreach( SaveData.PurchasedUpgrade pPurchased in pAllPurchased ){
					if(	strWeaponType == pPurchased.strWeapon && 
					   pPurchased.strType == pEffect.strType && 
					   pPurchased.iLevel >= pEffect.iLevel){
						iPurchased += 1;
						break;
					}
				} 
			}
		}

		// With no effects at all, 0 >= 0 completes, so the division below never sees a zero total.
		if (iPurchased >= iTotalEffects) {
			OnComplete();
		} else {
			OnIncrement( ((float) iPurchased)/((float) iTotalEffects) );
		}
	}
}
