/*
 * Survives scene loads and runs at most one tutorial at a time. Each level load resets the current
 * tutorial, refreshes the played-this-level record and searches for a tutorial that may start; the
 * search repeats whenever statistics report an update. A running tutorial listens to all game
 * events and advances one section per matching trigger. Timed actions are counted down in Update.
 * TutorialComplete, called from outside, stops listening and saves the completion.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class TutorialManager : MonoBehaviour
{
    private Tutorial m_pCurrentTutorial;
    private int m_iCurrentTutorialSection;

    private List<TutorialAction> m_pActiveActions;

    private Dictionary<int, bool> m_pTutorialsPlayedThisLevel;

    private string m_strCurrentLevelName;

    private TutorialLoadConditions m_pTutorialLoadConditions;

    void Awake()
    {
        DontDestroyOnLoad(this);

        m_pTutorialLoadConditions = new TutorialLoadConditions();
    }

    void Update()
    {
        if (m_pActiveActions != null && m_pActiveActions.Count > 0)
        {
        	// Finished actions are collected first and removed after the loop, so the list is not
        	// altered while it is being indexed.
        	List<TutorialAction> pDeadActions = new List<TutorialAction>();

			for (int i = 0; i < m_pActiveActions.Count; i++)
			{
				// For example, an action started with fDuration 0.5 completes on the first frame
				// where summed deltaTime reaches 0.5, about 30 frames at 60 fps.
				m_pActiveActions[i].fDuration -= Time.deltaTime;

				if (m_pActiveActions[i].fDuration <= 0)
				{
					m_pActiveActions[i].ActionComplete();
					pDeadActions.Add(m_pActiveActions[i]);
				}
			}

			for (int i = 0; i < pDeadActions.Count; i++)
			{
				m_pActiveActions.Remove(pDeadActions[i]);
			}
        }
    }

    void OnLevelWasLoaded(int level = 0)
    {
        m_pCurrentTutorial = null;

        // The played record is cleared only when the scene name changes, so reloading the same
        // scene does not let its tutorials start again.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != m_strCurrentLevelName)
        {
            m_pTutorialsPlayedThisLevel = new Dictionary<int, bool>();
            m_strCurrentLevelName = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
        }

        m_pTutorialLoadConditions.NewLevelLoaded(m_pTutorialsPlayedThisLevel);

        StatisticsController pStats = Camera.main.GetComponent<StatisticsController>();

        if (pStats != null)
        {
            // Assignment replaces any earlier handler, so statistic updates retry the tutorial
            // search without stacking handlers.
            pStats.DataUpdatedExTime = TryLoadTutorial;
        }
            
        TryLoadTutorial();
    }

    private void TryLoadTutorial()
    {
        // A tutorial already running for this scene is kept, and one from another scene is
        // dropped.
        if (m_pCurrentTutorial != null)
        {
            if(m_pCurrentTutorial.strTriggerScene == UnityEngine.SceneManagement.SceneManager.GetActiveScene().name)
            {
                return;
            }
        }

        m_pCurrentTutorial = null;

        SaveData pCurrentSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();

        string strCurrentSceneName = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;

        int iLevelID = 0;

        // Game scenes use the level being loaded and the level select uses the highest level
        // reached. Any other scene has no tutorials.
        switch (strCurrentSceneName)
        {
            case "GameScene":
            case "NightGameScene":
                iLevelID = Singleton<LevelData>.Instance.GetLevelToLoadID();
                break;

            case "LevelSelect":
                iLevelID = pCurrentSave.GetHighestLevelReached();
                break;

            default:
                return;
        }

        // Every passing tutorial goes to SetTutorial in list order, so a later match replaces an
        // earlier one as current.
        foreach (Tutorial pTutorial in TutorialData.GetInstance().GetData())
        {
            if (m_pTutorialLoadConditions.CanInGameTutorialBePlayed(pTutorial, iLevelID, strCurrentSceneName))
            {
                SetTutorial(pTutorial);
            }
        }
    }

    void SetTutorial(Tutorial pTutorial)
    {
        m_pCurrentTutorial = pTutorial;
        m_iCurrentTutorialSection = 0;
        m_pActiveActions = new List<TutorialAction>();

        m_pTutorialsPlayedThisLevel[pTutorial.iID] = true;

        // The check keeps TriggerComplete from being registered twice on the All channel.
        if (!Singleton<GameTracker>.Instance.HasListener("All", TriggerComplete))
        {
            Singleton<GameTracker>.Instance.AddListener("All", TriggerComplete);
        }

        StartCoroutine(WaitAndTriggerTutorialStart());
    }

    IEnumerator WaitAndTriggerTutorialStart()
    {
        // The TutorialStart trigger fires at the end of the frame, so a first section that lists
        // it runs then.
        yield return new WaitForEndOfFrame();
        TriggerComplete("TutorialStart", null);
    }

    private void TriggerComplete(string strEventType, object pParams)
    {
        if (m_pCurrentTutorial != null && m_iCurrentTutorialSection < m_pCurrentTutorial.pSections.Count)
        {
            // The section index is checked against the count, so a trigger after the last
            // section, before TutorialComplete, is ignored.
            if (m_pCurrentTutorial.pSections[m_iCurrentTutorialSection].pTriggers.Contains(strEventType))
            {
                List<TutorialAction> pActions = m_pCurrentTutorial.pSections[m_iCurrentTutorialSection].pActions;

                foreach (TutorialAction pAction in pActions)
                {
                    pAction.DoAction(pParams);
                    
                    // Actions without a positive duration get no countdown, and their
                    // ActionComplete is not invoked here.
                    if (pAction.fDuration > 0)
                    {
                        m_pActiveActions.Add(pAction);
                    }
                }

                // Sections advance one per matching trigger. For example, with sections triggered
                // by TutorialStart and then a later event, the first runs at start and the second
                // on that event.
                m_iCurrentTutorialSection++;
            }
        }
    }

	public bool IsTutorialActive()
	{
		return m_pCurrentTutorial != null;
	}

    public void TutorialComplete()
    {
        Singleton<GameTracker>.Instance.RemoveListener("All", TriggerComplete);

        SaveData pCurrentSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();

        pCurrentSave.CompleteTutorial(m_pCurrentTutorial.iID);

        m_pCurrentTutorial = null;
    }
}
