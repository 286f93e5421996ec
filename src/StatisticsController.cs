/*
 * Owns the level's running statistics store, created in Awake, and passes condition checks and
 * updates through to it. UpdateData records a statistic and then raises DataUpdated for every
 * update, and DataUpdatedExTime for every update except TimePassed, so listeners can ignore time
 * ticks.
 */
using UnityEngine;

public class StatisticsController : MonoBehaviour
{
    TemporaryLevelStatistics    m_pTempLevelStatistics;

    void Awake()
    {
        m_pTempLevelStatistics = new TemporaryLevelStatistics();
    }

    public bool IsEventConditionComplete(LevelData.EventData pEvent)
    {
        return IsConditionComplete(pEvent.pDisplayCondition);
    }

    public bool IsConditionComplete(StatisticsDataTypes.StatisticData pCondition)
    {
        return m_pTempLevelStatistics.IsEventComplete(pCondition);
    }

    public StatisticsDataTypes.StatisticData GetClosestStatistic(StatisticsDataTypes.StatisticData pCondition)
    {
        return m_pTempLevelStatistics.GetClosestStatistic(pCondition);
    }

    /// <summary>
    /// Both actions start as empty lambdas, so they can be invoked without a null check. Listeners
    /// are added with +=.
    /// </summary>
    public System.Action DataUpdatedExTime = () =>
    {
    };

    public System.Action DataUpdated = () =>
    {
    };

    public void UpdateField(string strField, int iData)
    {
    }

    // Update specific data
    public void UpdateData(StatisticsDataTypes.StatisticData pUpdateData)
    {
        // Update temporary statistics
        m_pTempLevelStatistics.UpdateData(pUpdateData);

        if ((pUpdateData is StatisticsDataTypes.TimePassed) == false)
        {
            DataUpdatedExTime();
        }

        DataUpdated();
    }
}
