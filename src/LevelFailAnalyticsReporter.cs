/*
 * Sends a LevelFail analytics event with the level ID.
 */
using System.Collections.Generic;

public class LevelFailAnalyticsReporter : AnalyticsReporter
{
    private const string LEVEL_FAIL = "LevelFail";

    public LevelFailAnalyticsReporter() : base(LEVEL_FAIL)
    {
    }

    public override void Report(string strEvent, object pData)
    {
        // Unlike the other level reporters, this takes the ID from the payload, which must be a
        // boxed int.
        Report(m_strID, new Dictionary<string, object>
        {
            { "levelID", (int)pData },
        });
    }
}
