/*
 * Completes when the level just finished is in the completed list, earned at least the required
 * stars, and has the wanted level type, or when the wanted type is ANY_LEVEL_TYPE. No progress is
 * reported.
 */
using UnityEngine;
using System.Collections.Generic;

public class StarConditionsMetOnLevelTypeAchievementCondition : AchievementCondition {
	//Constants
	public const string ANY_LEVEL_TYPE = "Any";

	//Variables
	private int m_iStarsRequired;
	string m_strLevelType;
	
	//Public Methods
	public StarConditionsMetOnLevelTypeAchievementCondition( string strAchievementID, AchievementReportFailBehaviour pAchievmentCache, AchievementReporter pAchievementReporter, string strLevelType, int iStars ) : base( strAchievementID, pAchievmentCache, pAchievementReporter ){
		m_strLevelType = strLevelType;
		m_iStarsRequired = iStars;
	}

	public override void Update ( string strEvent, object pData )
	{
		object[] pDataArray = (object[])pData;
		
		// Data is {ID of the level just finished, list of completed levels with their stars}.
		int iLevelID = (int) pDataArray[0];
		List<SaveData.LevelAndStarData> pCompletedLevels = (List<SaveData.LevelAndStarData>)pDataArray[1];
		
		
		foreach (SaveData.LevelAndStarData pLevel in pCompletedLevels) {
			// The type lookup runs for every listed level before the ID filter, so each listed ID
			// must index valid data in AllLevelData.
			string strLevelTypeForLevel = AllLevelData.GetInstance().GetData()[ pLevel.iLevelID ].strLevelType;

			if(pLevel.iLevelID != iLevelID) 			continue;
			if(m_strLevelType != strLevelTypeForLevel && m_strLevelType != ANY_LEVEL_TYPE)				continue;
			
			
			int iStarsAwarded = 0;
			if(pLevel.pStarData.bStar1){ 		iStarsAwarded++;	};
			if(pLevel.pStarData.bStar2){		iStarsAwarded++;	};
			if(pLevel.pStarData.bStar3){		iStarsAwarded++;	};
			
			if (iStarsAwarded >= m_iStarsRequired) {
				OnComplete();
				// The break sends OnComplete once per update.
				break;
			}
		}
	}
}
