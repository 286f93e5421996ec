/*
 * Builds and keeps the full tutorial list by parsing XML text assets from Resources. The shared
 * file is read first, then three further files, and all are appended into one list. Each tutorial
 * has a trigger level and scene, a replay type, optional statistic conditions and ordered
 * sections. Each section lists trigger event names and the action objects to run. The action
 * objects are built once here, and the same instances are reused every time a tutorial runs.
 * GetInstance creates the data on its first call and returns that same object afterwards.
 */
using UnityEngine;
using System.Collections.Generic;

public class TutorialData
{
	private static TutorialData m_pInstance;
	
	/// <summary>
	/// Entries stay in load order, and the manager walks them front to back.
	/// </summary>
	private List<Tutorial> m_pData;
	
    /* returns an instance of this class. There should only ever be one of this class so
	 * this helps to prevent that
	 */
	public static TutorialData GetInstance()
	{
        if (m_pInstance == null)
        {
            m_pInstance = new TutorialData();
        }
		return m_pInstance;
	}

    public TutorialData()
    {
        m_pData = new List<Tutorial>();

        m_pData.AddRange(LoadSharedData());

        m_pData.AddRange(LoadDataForPlatform());
    }

    public List<Tutorial> GetData()
    {
        return m_pData;
    }

    private List<Tutorial> LoadSharedData()
    {
        return LoadData("Tutorials/Shared");
    }

    private List<Tutorial> LoadDataForPlatform()
    {
        List<Tutorial> pTutorials = new List<Tutorial>();

        // All three files are loaded on every platform, and their tutorials are appended in this
        // order.
        pTutorials.AddRange(LoadData("Tutorials/Mobile"));
        pTutorials.AddRange(LoadData("Tutorials/MobileTVOSShared"));

        pTutorials.AddRange(LoadData("Tutorials/TutorialTouch"));

        return pTutorials;
    }

    private List<Tutorial> LoadData(string strFileName)
    {
        // Expected layout is a Tutorials root holding Tutorial elements. Each has ID,
        // TriggerLevel, TriggerScene, TutorialType, optional Conditions, and a Sections element of
        // Section entries.
        TextAsset textAsset = (TextAsset)Resources.Load(strFileName, typeof(TextAsset));

        XMLDocWrapper xmlDoc = new XMLDocWrapper(textAsset.text);

        List<Tutorial> pTutorialData = new List<Tutorial>();

        XMLNodeWrapper tutorialRootNode = xmlDoc.SelectSingleNode("Tutorials");

        List<XMLNodeWrapper> xmlSectionList = tutorialRootNode.SelectNodes("Tutorial");

        foreach (XMLNodeWrapper tutorialNode in xmlSectionList)
        {
            Tutorial xPlatformData = new Tutorial();

            // int.Parse uses the current culture and throws on non-numeric text. Enum.Parse
            // likewise throws on a name that is not in TutorialType.
            xPlatformData.iID = int.Parse(tutorialNode.SelectSingleNode("ID").InnerText);

            xPlatformData.iTriggerLevel = int.Parse(tutorialNode.SelectSingleNode("TriggerLevel").InnerText);

            xPlatformData.strTriggerScene = tutorialNode.SelectSingleNode("TriggerScene").InnerText;

            xPlatformData.eTutorialType = (TutorialType)System.Enum.Parse(typeof(TutorialType), tutorialNode.SelectSingleNode("TutorialType").InnerText);

            xPlatformData.pConditions = new List<StatisticsDataTypes.StatisticData>();

            XMLNodeWrapper conditionNodes = tutorialNode.SelectSingleNode("Conditions");
            
            // The null check makes Conditions optional. When it is absent the list stays empty and
            // the tutorial has no statistic requirement.
            if(conditionNodes != null)
            {
                List<XMLNodeWrapper> conditons = conditionNodes.SelectNodes("Condition");

                foreach (XMLNodeWrapper node in conditons)
                {
                    xPlatformData.pConditions.Add(Singleton<LevelData>.Instance.LoadXMLAsCondition(node));
                }
            }

            XMLNodeWrapper sectionsNode = tutorialNode.SelectSingleNode("Sections");

            List<XMLNodeWrapper> sectionNodes = sectionsNode.SelectNodes("Section");

            xPlatformData.pSections = new List<TutorialSectionData>();

            foreach (XMLNodeWrapper sectionNode in sectionNodes)
            {
                TutorialSectionData xSection = new TutorialSectionData();

                xSection.pTriggers = new List<string>();

                // A section may list several triggers, and any one of them starts it.
                List<XMLNodeWrapper> triggerNodes = sectionNode.SelectNodes("Trigger");

                foreach (XMLNodeWrapper triggerNode in triggerNodes)
                {
                    xSection.pTriggers.Add(triggerNode.InnerText);
                }

                xSection.pActions = new List<TutorialAction>();

                XMLNodeWrapper actionsNode = sectionNode.SelectSingleNode("Actions");

                List<XMLNodeWrapper> actionNodes = actionsNode.SelectNodes("Action");

                foreach (XMLNodeWrapper actionNode in actionNodes)
                {
                    // Each Action element becomes one action object, kept in XML order, which is
                    // the order the actions run in.
                    xSection.pActions.Add(TutorialDataLoader.LoadXMLNode(actionNode));
                }

                xPlatformData.pSections.Add(xSection);
            }

            pTutorialData.Add(xPlatformData);
        }

        return pTutorialData;
    }

    public List<int> GetConversationsInLevel(int iLevelID)
    {
        List<int> pConversationIDs = new List<int>();
        for (int i = 0; i < m_pData.Count; i++)
        {
            // Only the level is matched, not the scene, so conversations from tutorials in every
            // scene of that level are included.
            if (m_pData[i].iTriggerLevel == iLevelID)
            {
                for (int u = 0; u < m_pData[i].pSections.Count; u++)
                {
                    for (int j = 0; j < m_pData[i].pSections[u].pActions.Count; j++)
                    {
                        // IDs are appended in tutorial, section, then action order, and duplicates
                        // are kept; for example, two sections that each hold conversation 7 give
                        // [7, 7].
                        if (m_pData[i].pSections[u].pActions[j] is TutorialConversationAction)
                        {
                            TutorialConversationAction pAction = m_pData[i].pSections[u].pActions[j] as TutorialConversationAction;
                            pConversationIDs.Add(pAction.GetConversationID());
                        }
                    }
                }
            }
        }
        return pConversationIDs;
    }
}
