/// <summary>
/// Returns a new AchievementsNotSyncedCache on each call; that cache loads and re-reports its
/// stored IDs.
/// </summary>
public class AchievementReportFailResourceLocator {
	public static AchievementReportFailBehaviour GetBehaviour() {
		return new AchievementsNotSyncedCache ();
	}
}
