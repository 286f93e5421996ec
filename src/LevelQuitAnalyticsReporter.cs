/*
 * Sends a LevelQuit analytics event carrying the level ID.
 */
using System.Collections.Generic;

public class LevelQuitAnalyticsReporter : AnalyticsReporter
{
    private const string LEVEL_QUIT = "LevelQuit";

    public LevelQuitAnalyticsReporter() : base(LEVEL_QUIT)
    {
    }

    public override void Report(string strEvent, object pData)
    {
        // The payload is ignored; the ID is LevelData's current load ID.
        Report(m_strID, new Dictionary<string, object>
        {
            { "levelID", Singleton<LevelData>.Instance.GetLevelToLoadID() },
        });
    }
}
