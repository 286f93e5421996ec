using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One tutorial as read by TutorialData: where it starts, whether it plays again, what must be met
/// before it starts, and its sections in play order.
/// </summary>
public class Tutorial
{
    public int iID;

    /// <summary>
    /// The level index in game scenes; in LevelSelect it is compared with the highest level reached.
    /// </summary>
    public int iTriggerLevel;

    public string strTriggerScene;

    public TutorialType eTutorialType;

    public List<StatisticsDataTypes.StatisticData> pConditions;

    public List<TutorialSectionData> pSections;
}
