/// <summary>
/// Failure hook that ignores every ID, so nothing is kept for a retry.
/// </summary>
public class AchievementReportFailDummy : AchievementReportFailBehaviour{

	public override void AddAchievement (string strID)
	{

	}
}
