/*
 * Sets up and runs one level. In Awake it chooses the score manager and level creator from the
 * level-type string of the level to load. It also adds UI, statistics and star components to the
 * main camera, and hooks the active-enemy controller into sprite sorting. Each frame it records
 * elapsed time and updates active enemies while not paused; sorting and end checks run even while
 * paused. The level ends in a win when no level objects remain and no tutorial is active, or in a
 * failure when castle health reaches zero. After that, Update does nothing.
 */
using UnityEngine;

public class LevelController : PausableObject 
{
	private CastleController m_pCastleController;
	private StatisticsController m_pStatistics;
	private ScoreManager m_pScoreManager;
	private SpriteSortingController m_pSortingController;
	private UIController m_pUIController;
	private LevelCreator m_pLevelCreator;
	private TutorialManager m_pTutorials;
	private EnemiesActiveController m_pActiveEnemies;
	private bool m_bLevelComplete = false;

	void Awake ()
    {
        // This must run first, because the regular level creator is given this score manager.
        AddScoreManager();
        m_pCastleController = GameObject.Find("Castle").GetComponent<CastleController>();
        m_pUIController = Camera.main.gameObject.AddComponent<UIController>();
        m_pSortingController = new SpriteSortingController();
        // Statistics must exist before ChooseAndCreateLevel, which passes it to the creator.
        m_pStatistics = Camera.main.gameObject.AddComponent<StatisticsController>();
        Camera.main.gameObject.AddComponent<StarSystemController>();
		m_pTutorials = FindObjectOfType<TutorialManager>();
		ChooseAndCreateLevel();
		
		// The enemy list comes from the creator, so the level must already be created.
		m_pActiveEnemies = new EnemiesActiveController (m_pLevelCreator.GetEnemies());
		
		// The active-enemy controller asks for sprites to be sorted through this event, which adds
		// them to the creator's sortables.
		m_pActiveEnemies.EnemyAddToSortRequest += m_pLevelCreator.AddObjectToSortables;
		Singleton<GameTracker>.Instance.SendEvent("LevelStarted", null);
	}

    private void AddScoreManager()
    {
        int iLevelID = Singleton<LevelData>.Instance.GetLevelToLoadID();
        string strType = AllLevelData.GetInstance().GetData()[iLevelID].strLevelType;
        
        // A type other than these two cases leaves the score manager unset.
        switch(strType)
        {
            case "Regular":
				m_pScoreManager = Camera.main.gameObject.AddComponent<RegularScoreManager>();
				break;
			case "TimeTrial":
				m_pScoreManager = Camera.main.gameObject.AddComponent<TimeTrialScoreManager>();
				break;
        }
    }

    private void ChooseAndCreateLevel()
    {
        int iLevelID = Singleton<LevelData>.Instance.GetLevelToLoadID();
        string strType = AllLevelData.GetInstance().GetData()[iLevelID].strLevelType;

        UILayoutLocator pLocator = new UILayoutLocator();
        
        switch(strType)
        {
            case "Regular":
				// This cast works because AddScoreManager added a RegularScoreManager for the same
				// type string.
				m_pLevelCreator = new RegularLevelCreator((RegularScoreManager)m_pScoreManager, m_pStatistics);
				m_pLevelCreator.CreateLevel();
				m_pUIController.ChangeLevelUI(pLocator.GetUILayout("Regular"));
				break;
			case "TimeTrial":
				m_pLevelCreator = new TimeTrialLevelCreator(m_pStatistics);
				m_pLevelCreator.CreateLevel();
				m_pUIController.ChangeLevelUI(pLocator.GetUILayout("TimeTrial"));
				break;
        }
	}
	
	void Update ()
    {
		if(m_bLevelComplete)
		{
			return;
		}

		if(!m_bIsPaused)
		{
			StatisticsDataTypes.TimePassed pTimePass = new StatisticsDataTypes.TimePassed(Time.deltaTime, true);
			m_pStatistics.UpdateData(pTimePass);

			m_pActiveEnemies.UpdateActiveEnemies ();
		}


		// Sorting runs every frame, paused or not.
		m_pSortingController.SortSprites(m_pLevelCreator.GetSortableSprites());
		CheckEndConditions();
	}	

    public void CheckEndConditions()
    {
        // The win check comes first, so if both conditions hold in the same frame, the level
        // counts as complete rather than failed.
        if(m_pLevelCreator.GetLevelObjects().Count == 0 && !m_pTutorials.IsTutorialActive())
        {
            StatisticsDataTypes.LevelComplete pComplete = new StatisticsDataTypes.LevelComplete();
            pComplete.bComplete = true;
            m_pStatistics.UpdateData(pComplete);

            int iLevelID = Singleton<LevelData>.Instance.GetCurrentLevel().iLevelID;
			Singleton<GameTracker>.Instance.SendEvent("LevelComplete", iLevelID);

            Camera.main.GetComponent<StarSystemController>().CopyStarDataToSave(iLevelID);
            // The score is read from the ScoreManager component on the camera and saved against
            // the current level's id.
            float fScoreAchieved = Camera.main.GetComponent<ScoreManager>().GetScore();
            SaveData pData = Singleton<SaveDataManager>.Instance.GetCurrentSave();
            pData.UpdateScore(iLevelID, fScoreAchieved);
            
            m_pUIController.ShowLevelCompleteScreen();
            // Setting the flag makes Update return early from now on, so each outcome is handled
            // only once.
            m_bLevelComplete = true;
        }
        else if(m_pCastleController.GetHealthPercent() <= 0)
        {
            m_pUIController.ShowLevelFailScreen();
            m_bLevelComplete = true;
			int iLevelID = Singleton<LevelData>.Instance.GetCurrentLevel().iLevelID;
			Singleton<GameTracker>.Instance.SendEvent("LevelFail", iLevelID);
        }
    }

    public LevelCreator GetCurrentLevelCreator()
    {
        return m_pLevelCreator;
    }
}
