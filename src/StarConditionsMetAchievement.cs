/*
 * Completes once the total stars earned across all completed levels reaches the target; otherwise
 * reports the fraction earned.
 */
using UnityEngine;
using System.Collections.Generic;

public class StarConditionsMetAchievement : AchievementCondition {
	//Variables
	private int m_iStarsRequired;

	public StarConditionsMetAchievement( string strAchievementID, AchievementReportFailBehaviour pAchievmentCache, AchievementReporter pAchievementReporter, int iStars ) : base( strAchievementID, pAchievmentCache, pAchievementReporter ){
		m_iStarsRequired = iStars;
	}

	public override void Update ( string strEvent, object pData )
	{
		object[] pDataArray = (object[])pData;

		// Only element 1, the completed-level list, is read, and each level adds up to three
		// stars. For example, levels with 3 and 1 stars against a target of 50 report 4/50 = 0.08.
		List<SaveData.LevelAndStarData> pCompletedLevels = (List<SaveData.LevelAndStarData>)pDataArray[1];
		
		int iStarsAwarded = 0;
		foreach (SaveData.LevelAndStarData pLevel in pCompletedLevels) {
			if(pLevel.pStarData.bStar1){ 		iStarsAwarded++;	};
			if(pLevel.pStarData.bStar2){		iStarsAwarded++;	};
			if(pLevel.pStarData.bStar3){		iStarsAwarded++;	};
		}
		
		if (iStarsAwarded >= m_iStarsRequired) {
			OnComplete();
		} else {
			float fProgress = ((float) iStarsAwarded)/((float) m_iStarsRequired);
			OnIncrement( fProgress );
		}
	}
}
