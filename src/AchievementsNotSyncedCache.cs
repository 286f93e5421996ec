/*
 * Keeps the IDs of achievements whose completion report failed in an XML file under
 * persistentDataPath, and retries them. The constructor loads the file and at once re-reports each
 * stored ID through a reporter from the locator. A success callback removes that ID from the
 * in-memory list.
 */
using System;
using System.Collections.Generic;

public class AchievementsNotSyncedCache : AchievementReportFailBehaviour {
	//Constants
	private const string FILE_PATH = "AchievementCache.xml";
	string filePath = UnityEngine.Application.persistentDataPath + "/" + FILE_PATH;

	//Variables
	List<string> m_pAchievements;

	private PersistentDataTextFileIOSynchronous m_pFileIO;

	public AchievementsNotSyncedCache(){
		m_pFileIO = new PersistentDataTextFileIOSynchronous();
		LoadAchievements();
		UpdateAchievements();
	}

	public override void AddAchievement (string strID){
		if (!m_pAchievements.Contains (strID)) {
			m_pAchievements.Add (strID);
			SaveAchievements();
		}
	}

	void UpdateAchievements() {
		// Walks from the end so that removals made by AchievementUpdateSuccessful during
		// OnComplete do not shift entries still to be visited; for example, with three IDs it
		// reports indexes 2, 1, 0.
		for( int iAchievementIndex = m_pAchievements.Count; iAchievementIndex > 0; iAchievementIndex--){
			AchievementReporter pReporter = AchievementReporterResourceLocator.GetReporter();
			pReporter.OnSuccessfulCompleteReport += AchievementUpdateSuccessful;
			pReporter.OnComplete(m_pAchievements [iAchievementIndex - 1]);
		}
	}

	private void AchievementUpdateSuccessful( string strID ){
		m_pAchievements.Remove (strID);
	}

	void LoadAchievements(){
		m_pAchievements = new List<string> ();

		// Writes an empty cache file first when none exists, so the load below always finds the
		// AchievementCache root.
		if( !m_pFileIO.FileExists( filePath ) ) {
			SaveAchievements();
		}
		string strXAchievementCache = m_pFileIO.Load( filePath );
		XMLDocWrapper pDoc = new XMLDocWrapper(strXAchievementCache);
		XMLNodeWrapper pCacheNode = pDoc.SelectSingleNode( "AchievementCache" );
		List <XMLNodeWrapper> pSavedAchievements = pCacheNode.SelectNodes( "Unsent" );
		foreach (XMLNodeWrapper pAchievement in pSavedAchievements ) {
			m_pAchievements.Add( pAchievement.InnerText );
		}
	}

	void SaveAchievements(){
		XMLDocWrapper pDoc = new XMLDocWrapper();
		XMLNodeWrapper pCacheNode = new XMLNodeWrapper("AchievementCache");
		pDoc.AppendChild( pCacheNode );
		foreach (string strAchievement in m_pAchievements) {
			XMLNodeWrapper pAchievement = new XMLNodeWrapper("Unsent");
			pAchievement.InnerText = strAchievement;
			pCacheNode.AppendChild( pAchievement );
		}
		m_pFileIO.SaveXML( filePath, pDoc );
	}

}
