/*
 * Completes on any Update call, whatever the event or data, so only the events routed to it decide
 * when it fires.
 */
using UnityEngine;

public class KnockDwarfOffHogAchievementCondition : AchievementCondition {
	public KnockDwarfOffHogAchievementCondition (string strAchievementID, AchievementReportFailBehaviour pAchievementCache, AchievementReporter pAchievementReporter) : base( strAchievementID, pAchievementCache, pAchievementReporter ) {}
	#region implemented abstract members of AchievementCondition
	public override void Update (string strEvent, object pData)
	{
		OnComplete ();
	}
	#endregion
}
