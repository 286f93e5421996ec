/// <summary>
/// Abstract hook that receives an achievement ID whose completion report failed.
/// </summary>
public abstract class AchievementReportFailBehaviour {

	public abstract void AddAchievement (string strID);
}
