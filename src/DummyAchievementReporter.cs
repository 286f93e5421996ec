/// <summary>
/// Treats every completion and progress call as successful at once, without contacting any service.
/// </summary>
public class DummyAchievementReporter : AchievementReporter
{
    public override void OnComplete(string strAchivementID)
    {
        this.OnSuccessfulCompleteReport(strAchivementID);
    }

    public override void OnReportProgress(string strAchivementID, float fPercent)
    {
        this.OnSuccessfulProgressReport();
    }
}
