/*
 * Loads every level definition from the "AllLevelInfo" text asset the first time GetInstance is
 * called and keeps them in one shared list. LoadDataFromFile takes each Level node in the order
 * SelectNodes returns them and numbers IDs from zero. It fills a Level with its names, colliders,
 * theme, type, sub-goals and music tracks. Goal conditions are built by the LevelData singleton's
 * LoadXMLAsCondition, so that singleton must be usable while this one loads. Other code reads the
 * result through GetData or resolves a file name with GetFileNameForID.
 */
using UnityEngine;
using System.Collections.Generic;

public class AllLevelData
{
	public struct Condition
    {
       public string strType;
       public string strValue;
    };
    
    public struct Goal
    {
       public string strDescription;
       public string strInGameDescription;
       public List<StatisticsDataTypes.StatisticData> pConditions;
    };
    
    /// <summary>
    /// Level is a struct, so an element read from the list is a copy; changing its fields only
    /// sticks if the copy is written back to the list.
    /// </summary>
    public struct Level
    {
       public int iID;
       public string strLevelName;
       public string strFileName;
       public bool bUINeeded;
       public PlayerColliders pPlayerColliders;
       public string strLevelType;
       public string strLevelDescription;
       public ThemeType Theme;
       public List<Goal> pSubGoals;
       public List<string> pAllowedTracks;
    };

	public struct PlayerColliders
	{
		public List<string> pPotentialColliders;
	};

    private List<Level> m_pLevelInfo;

    private static AllLevelData m_pInstance;

    /// <summary>
    /// Private, so instances come only from GetInstance; the whole file is parsed here at once.
    /// </summary>
    private AllLevelData()
    {
		LoadDataFromFile();
    }

    public static AllLevelData GetInstance()
    {
        if (m_pInstance == null)
        {
            m_pInstance = new AllLevelData();
        }

        return m_pInstance;
    }

    private void LoadDataFromFile()
    {
        TextAsset xmlAsset = (TextAsset)Resources.Load("AllLevelInfo", typeof(TextAsset));
        XMLDocWrapper pDoc = new XMLDocWrapper(xmlAsset.text);

        m_pLevelInfo = new List<Level>();

        XMLNodeWrapper pLevelsNode = pDoc.SelectSingleNode("Levels");

        List<XMLNodeWrapper> pLevelNodes = pLevelsNode.SelectNodes("Level");
		// IDs follow node order, so the third Level node gets ID 2 and each ID equals the level's
		// index in the list.
		int iID = 0;
        foreach (XMLNodeWrapper pLevel in pLevelNodes)
        {
			Level pNewLevel = new Level();
			pNewLevel.iID = iID++;
			pNewLevel.strLevelName = pLevel.SelectSingleNode("LevelName").InnerText;
			pNewLevel.strFileName = pLevel.SelectSingleNode("FileName").InnerText;
			// Only the exact text "True" sets the flag; "true" or "1" leave it false.
			pNewLevel.bUINeeded = pLevel.SelectSingleNode("UINeeded").InnerText == "True";

			// The collider list is created before the optional element is checked, so it is empty
			// rather than null when PlayerColliders is absent.
			pNewLevel.pPlayerColliders = new PlayerColliders();
			pNewLevel.pPlayerColliders.pPotentialColliders = new List<string>();

			XMLNodeWrapper pPlayerColliders = pLevel.SelectSingleNode("PlayerColliders");
			if (pPlayerColliders != null)
			{
				List<XMLNodeWrapper> pColliders = pPlayerColliders.SelectNodes("PotentialCollider");
				foreach (XMLNodeWrapper pCollider in pColliders)
				{
					pNewLevel.pPlayerColliders.pPotentialColliders.Add(pCollider.InnerText);
				}
			}
            XMLNodeWrapper pTheme = pLevel.SelectSingleNode("Theme");
            if (pTheme != null)
            {
                // Enum.Parse here is case-sensitive and throws for a name that is not a ThemeType
                // member; with no Theme element the field keeps ThemeType's default.
                pNewLevel.Theme = (ThemeType)System.Enum.Parse(typeof(ThemeType), pTheme.InnerText);
            }
            
			XMLNodeWrapper pLevelTypeNode = pLevel.SelectSingleNode("LevelType");
            if (pLevelTypeNode != null)
            {
                pNewLevel.strLevelType = pLevelTypeNode.InnerText;
            }
            else
            {
                pNewLevel.strLevelType = "Regular";
            }
            XMLNodeWrapper pSubGoalNode = pLevel.SelectSingleNode("SubGoals");
            // SubGoals and each goal's Description and Conditions are dereferenced without null
            // checks, so every level is expected to carry them.
            List<XMLNodeWrapper> pSubGoalNodes = pSubGoalNode.SelectNodes("Goal");
            pNewLevel.pSubGoals = new List<Goal>();
            foreach (XMLNodeWrapper pGoalNode in pSubGoalNodes)
            {
                Goal pGoal = new Goal();

                pGoal.strDescription = pGoalNode.SelectSingleNode("Description").InnerText;
                XMLNodeWrapper inGameDescriptionNode = pGoalNode.SelectSingleNode("InGameDescription");
                if (inGameDescriptionNode != null)
                {
                    pGoal.strInGameDescription = inGameDescriptionNode.InnerText;
                }
                pGoal.pConditions = new List<StatisticsDataTypes.StatisticData>();

                XMLNodeWrapper pConditionNode = pGoalNode.SelectSingleNode("Conditions");
                List<XMLNodeWrapper> pConditionNodes = pConditionNode.SelectNodes("Condition");
                foreach (XMLNodeWrapper pCondition in pConditionNodes)
                {
					StatisticsDataTypes.StatisticData pStatisticDataCondition = Singleton<LevelData>.Instance.LoadXMLAsCondition(pCondition);
					pGoal.pConditions.Add(pStatisticDataCondition);
                }

                pNewLevel.pSubGoals.Add(pGoal);
            }

            // Without a Music element pAllowedTracks stays null, which SceneAudio checks before
            // loading tracks.
            XMLNodeWrapper pMusicNode = pLevel.SelectSingleNode("Music");
            if (pMusicNode != null)
            {
                List<XMLNodeWrapper> pTrackNodes = pMusicNode.SelectNodes("Track");

                pNewLevel.pAllowedTracks = new List<string>();
				foreach(XMLNodeWrapper pTrackNode in pTrackNodes)
				{
					pNewLevel.pAllowedTracks.Add(pTrackNode.InnerText);
				}
            }

			m_pLevelInfo.Add(pNewLevel);
        }
    }

	/// <summary>
	/// Linear search by ID; an unknown ID, such as a negative one, returns an empty string instead
	/// of failing.
	/// </summary>
	public string GetFileNameForID(int iID)
	{
		for (int i = 0; i < m_pLevelInfo.Count; ++i)
		{
			if (m_pLevelInfo[i].iID == iID)
			{
				return m_pLevelInfo[i].strFileName;
			}
		}
		
		return string.Empty;
	}

    /// <summary>
    /// Returns the internal list itself, so adding or removing entries changes what every caller
    /// sees.
    /// </summary>
    public List<Level> GetData()
    {
        return m_pLevelInfo;
    }
}
