/*
 * Sends an analytics event with ID LevelStart whenever LevelStarted fires.
 */
using System.Collections.Generic;

public class LevelStartAnalyticsReporter : AnalyticsReporter
{
    private const string LEVEL_START = "LevelStart";

    public LevelStartAnalyticsReporter() : base(LEVEL_START)
    {
    }

    public override void Report(string strEvent, object pData)
    {
        // The payload is ignored; the ID is read from LevelData's current load ID.
        Report(m_strID, new Dictionary<string, object>
        {
            { "levelID", Singleton<LevelData>.Instance.GetLevelToLoadID() },
        });
    }
}
