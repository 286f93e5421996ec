/*
 * Base for one achievement's rule: subclasses read game events in Update and call OnComplete or
 * OnIncrement, which pass this ID to the shared reporter. Completion is marked only when the
 * reporter later signals success for this ID. A failure signal hands the ID to the cache so it can
 * be retried later.
 */
using UnityEngine;

public abstract class AchievementCondition {
	//Variables
	private string m_strAchievementID;
	protected bool m_bComplete;

	private AchievementReporter m_pReporter;
	private AchievementReportFailBehaviour m_pAchievementCache;

	//Abstract Methods
	public abstract void Update( string strEvent, object pData );

	//Public Methods
	public AchievementCondition( string strAchievementID, AchievementReportFailBehaviour pAchievmentCache, AchievementReporter pReporter ){
		m_pAchievementCache = pAchievmentCache;
		m_strAchievementID = strAchievementID;
		m_pReporter = pReporter;
		// Every condition subscribes to the same reporter events, so each handler filters on its
		// own ID.
		m_pReporter.OnSuccessfulCompleteReport += OnReportSuccess;
		m_pReporter.OnFailCompleteReport += OnReportFailed;
	}
	
	public string GetAchievementID(){
		return m_strAchievementID;
	}
	
	//Protected Methods
	protected void OnComplete (){
		m_pReporter.OnComplete( m_strAchievementID );
	}

	protected void OnIncrement( float fPercent ){
		m_pReporter.OnReportProgress( m_strAchievementID, fPercent );
	}

	//Private Methods
	void OnReportSuccess( string strID ){
		if (m_strAchievementID == strID) {
			m_bComplete = true;
		}
	}

	void OnReportFailed( string strID ){
		if (m_strAchievementID == strID) {
			m_pAchievementCache.AddAchievement( m_strAchievementID );
		}
	}

	public bool IsComplete(){
		return m_bComplete;
	}
}
