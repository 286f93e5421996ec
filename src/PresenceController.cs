/// <summary>
/// Sends a presence string to a reporter from its locator: InGame when a level starts and
/// LevelSelect on moving to level select; event payloads are ignored.
/// </summary>
public class PresenceController
{
    private PresenceReporter m_pReporter;

    public PresenceController()
    {
        m_pReporter = PresenceReporterResourceLocator.GetReporter();
        Singleton<GameTracker>.Instance.AddListener("LevelStarted", LevelStarted);
        Singleton<GameTracker>.Instance.AddListener("MoveToLevelSelect", BackToLevelSelect);
    }

    private void LevelStarted(string strEvent, object pData)
    {
        m_pReporter.ReportPresence("InGame");
    }

    private void BackToLevelSelect(string strEvent, object pData)
    {
        m_pReporter.ReportPresence("LevelSelect");
    }
}
