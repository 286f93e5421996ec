/*
 * Sends level and purchase events to Unity Analytics. At runtime load, six reporters are created,
 * and each is registered on one GameTracker event. Each reporter turns its event into a custom
 * event named by its stored ID.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class AnalyticsManager : Singleton<AnalyticsManager>
{
    /// <summary>
    /// Unity calls this once at runtime load, so the listeners exist without any instance of this
    /// class.
    /// </summary>
    [RuntimeInitializeOnLoadMethod]
    static void OnRuntimeMethodLoad()
    {
        var reporter1 = new LevelStartAnalyticsReporter();
        Singleton<GameTracker>.Instance.AddListener("LevelStarted", reporter1.Report);

        var reporter2 = new LevelCompleteAnalyticsReporter();
        Singleton<GameTracker>.Instance.AddListener("LevelComplete", reporter2.Report);

        var reporter3 = new LevelFailAnalyticsReporter();
        Singleton<GameTracker>.Instance.AddListener("LevelFail", reporter3.Report);

        var reporter4 = new LevelQuitAnalyticsReporter();
        Singleton<GameTracker>.Instance.AddListener("LevelQuit", reporter4.Report);

        var reporter5 = new LevelRestartAnalyticsReporter();
        Singleton<GameTracker>.Instance.AddListener("LevelRestart", reporter5.Report);

        var reporter6 = new ItemPurchasedAnalyticsReporter();
        Singleton<GameTracker>.Instance.AddListener("PurchasedUpgrade", reporter6.Report);
    }
}

/// <summary>
/// The public abstract Report matches the GameTracker listener shape; subclasses build a dictionary
/// and pass it to the protected overload.
/// </summary>
public abstract class AnalyticsReporter
{
    protected string m_strID;

    public AnalyticsReporter(string strID)
    {
        m_strID = strID;
    }

    public abstract void Report(string strEvent, object pData);

    /// <summary>
    /// A call with a Dictionary argument binds here rather than to the object overload, because
    /// Dictionary is the more specific type.
    /// </summary>
    protected void Report(string strID, Dictionary<string, object> pData)
    {
        Analytics.CustomEvent(strID, pData);
    }
}
