using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Follows the current level's three star goals against the level statistics. A star is achieved
/// while every condition of its goal is complete, and is checked again on every statistics update.
/// </summary>
public class StarSystemController : MonoBehaviour
{
    public class StarData
    {
        public bool bAchieved;
        /// <summary>
        /// One running statistic per goal condition, in the same order as the conditions.
        /// </summary>
        public List<StatisticsDataTypes.StatisticData> pClosestStats;
    }

    private StatisticsController m_pStatistics;
    private List<AllLevelData.Goal> m_pGoals;
    private StarData[] m_pStars;

    /// <summary>
    /// Needs the StatisticsController on the same object, so it must be added after it.
    /// </summary>
    void Awake()
    {
        m_pStatistics = GetComponent<StatisticsController>();

        int iLevelID = Singleton<LevelData>.Instance.GetLevelToLoadID();
        m_pGoals = AllLevelData.GetInstance().GetData()[iLevelID].pSubGoals;

        m_pStars = new StarData[m_pGoals.Count];
        for (int i = 0; i < m_pStars.Length; i++)
        {
            m_pStars[i] = new StarData();
            m_pStars[i].pClosestStats = new List<StatisticsDataTypes.StatisticData>();
        }

        UpdateStars();
        m_pStatistics.DataUpdated += UpdateStars;
    }

    private void UpdateStars()
    {
        for (int i = 0; i < m_pStars.Length; i++)
        {
            StarData pStar = m_pStars[i];
            pStar.bAchieved = true;
            pStar.pClosestStats.Clear();

            foreach (StatisticsDataTypes.StatisticData pCondition in m_pGoals[i].pConditions)
            {
                if (!m_pStatistics.IsConditionComplete(pCondition))
                {
                    pStar.bAchieved = false;
                }
                pStar.pClosestStats.Add(m_pStatistics.GetClosestStatistic(pCondition));
            }
        }
    }

    public StarData GetStarDataAtIndex(int iIndex)
    {
        return m_pStars[iIndex];
    }

    public List<StatisticsDataTypes.StatisticData> GetStatGoals(int iIndex)
    {
        return m_pGoals[iIndex].pConditions;
    }

    public int GetCurrentStarCount()
    {
        int iCount = 0;
        foreach (StarData pStar in m_pStars)
        {
            if (pStar.bAchieved)
            {
                iCount++;
            }
        }

        return iCount;
    }

    /// <summary>
    /// The save only ever adds stars, so stars earned on an earlier play are kept.
    /// </summary>
    public void CopyStarDataToSave(int iLevelID)
    {
        SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
        pSave.UpdateStarsForLevel(iLevelID, m_pStars[0].bAchieved, m_pStars[1].bAchieved, m_pStars[2].bAchieved);
    }
}
