/*
 * Turns GameTracker events into generic AchievementEvent records and passes each one to a reporter
 * from its locator. The constructor subscribes one handler per event, with two of them on
 * StarConditionsUpdated, so each star update yields both a StarsCollected and a GameProgress
 * event. Each handler unpacks the untyped payload and fills a name-to-parameter dictionary tagged
 * Int, Float or String. It also sets a priority and the mergeable flag. Only the per-occurrence
 * counts and the coin amounts are flagged mergeable.
 */
using System.Collections.Generic;

public class ExternalEventsController
{
    private EventReporter m_pReporter;

    public ExternalEventsController()
    {
        // With the locator as shown, this is a reporter that discards every event.
        m_pReporter = EventReporterResourceLocator.GetReporter();
        Singleton<GameTracker>.Instance.AddListener("StarConditionsUpdated", StarConditionsUpdated);
        Singleton<GameTracker>.Instance.AddListener("StarConditionsUpdated", GameProgressUpdated);
        Singleton<GameTracker>.Instance.AddListener("WeaponUnlocked", WeaponUnlocked);
        Singleton<GameTracker>.Instance.AddListener("EnemyDead", EnemyKilled);
        Singleton<GameTracker>.Instance.AddListener("DwarfKnockedOffHog", DwarfKnockedOffHog);
        Singleton<GameTracker>.Instance.AddListener("LevelStarted", LevelStarted);
        Singleton<GameTracker>.Instance.AddListener("CoinPickup", CoinPickedUp);
        Singleton<GameTracker>.Instance.AddListener("WeaponFired", WeaponFired);
    }

    public enum EventPriority
    {
        High,
        Medium,
        Low
    }

    /// <summary>
    /// One outgoing event: a type name, typed parameters, a priority and the mergeable flag chosen
    /// by each handler.
    /// </summary>
    public class AchievementEvent
    {
        public string strEventType;
        public Dictionary<string, AchievementParam> pParams;
        public EventPriority pPriority;
        public bool bMergeable;

        public AchievementEvent(string strEventType, EventPriority pPriority, bool bMergeable, Dictionary<string, AchievementParam> pParams)
        {
            this.strEventType = strEventType;
            this.pPriority = pPriority;
            this.bMergeable = bMergeable;
            this.pParams = pParams;
        }
    }

    public enum AchievementParamType
    {
        Int,
        Float,
        String
    }

    /// <summary>
    /// Each handler sets eType to match the boxed value, e.g. Int with a boxed int and String with
    /// an enum name.
    /// </summary>
    public class AchievementParam
    {
        public AchievementParamType eType;
        public object pParam;

        public AchievementParam(AchievementParamType eType, object pParam)
        {
            this.eType = eType;
            this.pParam = pParam;
        }
    }

    private void StarConditionsUpdated(string strEvent, object pData)
    {
        // The payload is an object array: element 0 is the level index as an int, element 1 is the
        // list of per-level star data.
        var pEventData = (object[])pData;
        var pParams = new Dictionary<string, AchievementParam>();
        List<SaveData.LevelAndStarData> saveInfo = (List<SaveData.LevelAndStarData>)pEventData[1];
        int iStars = GetStarsAchievedFromSaveData(saveInfo);
        pParams["Stars"] = new AchievementParam(AchievementParamType.Int, iStars);
        // Shifted by one, so level index 0 is sent as CompletedID 1.
        int iLevelCompleteID = (int)pEventData[0] + 1;
        pParams["CompletedID"] = new AchievementParam(AchievementParamType.Int, iLevelCompleteID);
        m_pReporter.ReportEvent(new AchievementEvent("StarsCollected", EventPriority.High, false, pParams));
    }

    private void GameProgressUpdated(string strEvent, object pData)
    {
        var pEventData = (object[])pData;
        var pParams = new Dictionary<string, AchievementParam>();
        List<SaveData.LevelAndStarData> saveInfo = (List<SaveData.LevelAndStarData>)pEventData[1];
        int iStars = GetStarsAchievedFromSaveData(saveInfo);
        // Stars as a percentage of 150, e.g. 75 stars gives 50.0 and 150 stars gives 100.0.
        float fPercent = ((float)iStars / 150f) * 100f;
        pParams["CompletionPercent"] = new AchievementParam(AchievementParamType.Float, fPercent);
        m_pReporter.ReportEvent(new AchievementEvent("GameProgress", EventPriority.Medium, false, pParams));
    }

    /// <summary>
    /// Counts up to three flags per entry, e.g. entries (true,true,false) and (true,false,false)
    /// give 3; an empty list gives 0.
    /// </summary>
    private int GetStarsAchievedFromSaveData(List<SaveData.LevelAndStarData> pSaveData)
    {
        int iStars = 0;
        foreach (var pStarData in pSaveData)
        {
            if (pStarData.pStarData.bStar1)
                ++iStars;
            if (pStarData.pStarData.bStar2)
                ++iStars;
            if (pStarData.pStarData.bStar3)
                ++iStars;
        }
        return iStars;
    }

    private void WeaponUnlocked(string strEvent, object pData)
    {
        // The payload is unboxed as int before the enum cast, so it must box an int value; the
        // enum name is what gets sent.
        var eType = (WeaponTypes)(int)pData;
        var pParams = new Dictionary<string, AchievementParam>();
        pParams["WeaponID"] = new AchievementParam(AchievementParamType.String, eType.ToString());
        m_pReporter.ReportEvent(new AchievementEvent("WeaponUnlocked", EventPriority.High, false, pParams));
    }

    private void EnemyKilled(string strEvent, object pData)
    {
        var eType = (EnemyTypes)(int)pData;
        var pParams = new Dictionary<string, AchievementParam>();
        pParams["EnemyID"] = new AchievementParam(AchievementParamType.String, eType.ToString());
        // Each kill is sent as a count of 1 and flagged mergeable.
        pParams["AmountDefeated"] = new AchievementParam(AchievementParamType.Int, 1);
        m_pReporter.ReportEvent(new AchievementEvent("EnemyDefeated", EventPriority.Medium, true, pParams));
    }

    private void DwarfKnockedOffHog(string strEvent, object pData)
    {
        var pParams = new Dictionary<string, AchievementParam>();
        // Sent with an empty parameter dictionary; the payload is ignored.
        m_pReporter.ReportEvent(new AchievementEvent("DwarvesKnockedOffHogs", EventPriority.High, false, pParams));
    }

    private void LevelStarted(string strEvent, object pData)
    {
        var pParams = new Dictionary<string, AchievementParam>();
        // The payload is ignored; the level comes from LevelData's load ID, which must be a valid
        // index into AllLevelData.
        int iLevelToLoadID = Singleton<LevelData>.Instance.GetLevelToLoadID();
        AllLevelData.Level pLevel = AllLevelData.GetInstance().GetData()[iLevelToLoadID];
        pParams["LevelName"] = new AchievementParam(AchievementParamType.String, pLevel.strLevelName);
        m_pReporter.ReportEvent(new AchievementEvent("LevelStarted", EventPriority.High, false, pParams));
    }

    private void CoinPickedUp(string strEvent, object pData)
    {
        int iCoinAmount = (int)pData;
        var pParams = new Dictionary<string, AchievementParam>();
        pParams["CoinAmount"] = new AchievementParam(AchievementParamType.Int, iCoinAmount);
        // Lowest priority and mergeable; the payload must be a boxed int coin amount.
        m_pReporter.ReportEvent(new AchievementEvent("CoinsCollected", EventPriority.Low, true, pParams));
    }

    private void WeaponFired(string strEvent, object pData)
    {
        var eType = (WeaponTypes)(int)pData;
        var pParams = new Dictionary<string, AchievementParam>();
        pParams["WeaponID"] = new AchievementParam(AchievementParamType.String, eType.ToString());
        // Each shot is sent as a count of 1 and flagged mergeable.
        pParams["FiredAmount"] = new AchievementParam(AchievementParamType.Int, 1);
        m_pReporter.ReportEvent(new AchievementEvent("WeaponFired", EventPriority.Low, true, pParams));
    }
}
