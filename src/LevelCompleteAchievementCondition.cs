/*
 * Completes when the beaten level number reaches the target; no progress is reported.
 */
using UnityEngine;

public class LevelCompleteAchievementCondition : AchievementCondition {
	//Variables
	private int m_iLevelToComplete;

	//Public Methods
	public LevelCompleteAchievementCondition( string strAchievementID, AchievementReportFailBehaviour pAchievmentCache, AchievementReporter pAchievementReporter, int iLevelToComplete ) : base ( strAchievementID, pAchievmentCache, pAchievementReporter) {
		m_iLevelToComplete = iLevelToComplete;
	}

	public override void Update( string strEvent, object pData ) {
		// Data is a boxed int; for example, with a target of 10, beating level 12 also completes.
		int iLevelBeaten = (int)pData;

		if (iLevelBeaten >= m_iLevelToComplete) {
			OnComplete();
		}
	}
}
