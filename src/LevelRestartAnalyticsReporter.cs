/*
 * Sends a LevelRestart analytics event carrying the level ID.
 */
using System.Collections.Generic;

public class LevelRestartAnalyticsReporter : AnalyticsReporter
{
    private const string LEVEL_RESTART = "LevelRestart";

    public LevelRestartAnalyticsReporter() : base(LEVEL_RESTART)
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
