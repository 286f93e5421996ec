/*
 * Completes when the kill total sent for one enemy type reaches the target; otherwise reports
 * kills divided by the target as progress.
 */
using UnityEngine;

public class EnemiesKilledAchievementCondition : AchievementCondition {
	//Variables
	private EnemyTypes m_eEnemy;
	private int m_iKilled;

	//Public Methods
	public EnemiesKilledAchievementCondition( string strAchievementID, AchievementReportFailBehaviour pAchievmentCache, AchievementReporter pAchievementReporter, EnemyTypes eEnemy, int iKilled ) : base( strAchievementID, pAchievmentCache, pAchievementReporter ) {
		m_eEnemy = eEnemy;
		m_iKilled = iKilled;
	}

	public override void Update ( string strEvent, object pData )
	{
		object[] pDataArray = (object[])pData;

		EnemyTypes eEnemy = (EnemyTypes)(int)pDataArray[0];
		int iNumKilled = (int)pDataArray[1];

		// Other enemy types are ignored; for example, a target of 50 with 20 kills reports 0.4,
		// and 50 or more completes.
		if (m_eEnemy == eEnemy && m_iKilled <= iNumKilled) {
			OnComplete();
		} else if (m_eEnemy == eEnemy) {
			float fProgress = ((float) iNumKilled)/((float) m_iKilled);
			OnIncrement( fProgress );
		}
	}
}
