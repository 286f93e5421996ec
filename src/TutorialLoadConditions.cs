/*
 * Decides whether a tutorial may start for a given level and scene. It uses the manager's record
 * of tutorials already started this level, the save's completion flags and, for the in-game check,
 * statistic conditions.
 */
using UnityEngine;
using System.Collections.Generic;

public class TutorialLoadConditions
{
    private StatisticsController m_pStatistics;

    private Dictionary<int, bool> m_pTutorialsPlayedThisLevel;

    public TutorialLoadConditions()
    {

    }

    /// <summary>
    /// Must run before any check. It keeps a reference to the manager's dictionary rather than a
    /// copy, so tutorials the manager marks later are seen here.
    /// </summary>
    public void NewLevelLoaded(Dictionary<int, bool> pTutorialsPlayedThisLevel)
    {
        m_pTutorialsPlayedThisLevel = pTutorialsPlayedThisLevel;
        m_pStatistics = Camera.main.GetComponent<StatisticsController>();
    }

    public bool CanTutorialBePlayed(Tutorial pTutorial, int iLevel,string strScene)
    {
        SaveData pCurrentSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();

        if (pTutorial.iTriggerLevel == iLevel && pTutorial.strTriggerScene == strScene && !m_pTutorialsPlayedThisLevel.ContainsKey(pTutorial.iID))
        {
            // Completed tutorials start again only if their type is Replayable or
            // ReplayableOnSceneChange.
            if (!pCurrentSave.IsTutorialComplete(pTutorial.iID) || pTutorial.eTutorialType == TutorialType.Replayable || pTutorial.eTutorialType == TutorialType.ReplayableOnSceneChange)
            {
                return true;
            }
        }

        return false;
    }

    public bool CanInGameTutorialBePlayed(Tutorial pTutorial, int iLevel, string strScene)
    {
        // Because && short-circuits, the statistic conditions are evaluated only when the level,
        // scene and replay check passes.
        return CanTutorialBePlayed(pTutorial,iLevel,strScene) && IsTutorialStartConditionComplete(pTutorial);
    }

    private bool IsTutorialStartConditionComplete(Tutorial pTutorial)
    {
        // Every condition must hold, so an empty condition list passes.
        foreach(StatisticsDataTypes.StatisticData pConition in pTutorial.pConditions)
        {
            if(!m_pStatistics.IsConditionComplete(pConition))
            {
                return false;
            }
        }

        return true;
    }
}
