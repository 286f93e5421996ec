/*
 * Sends a LevelComplete analytics event with the level ID, the current save's coin amount and
 * three star flags.
 */
using System.Collections.Generic;

public class LevelCompleteAnalyticsReporter : AnalyticsReporter
{
    private const string LEVEL_COMPLETE = "LevelComplete";

    public LevelCompleteAnalyticsReporter() : base(LEVEL_COMPLETE)
    {
    }

    public override void Report(string strEvent, object pData)
    {
        // Needs a StarSystemController in the loaded scene with star entries at indices 0 to 2, or
        // the lookups below fail.
        var pStarSystem = UnityEngine.Object.FindObjectOfType<StarSystemController>();
        var pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
        Report(m_strID, new Dictionary<string, object>
        {
            { "levelID", Singleton<LevelData>.Instance.GetLevelToLoadID() },
            { "coins", pSave.GetCoinAmount() },
            { "star1", pStarSystem.GetStarDataAtIndex(0).bAchieved },
            { "star2", pStarSystem.GetStarDataAtIndex(1).bAchieved },
            { "star3", pStarSystem.GetStarDataAtIndex(2).bAchieved },
        });
    }
}
