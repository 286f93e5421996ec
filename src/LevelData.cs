/*
 * Holds the level currently being played or edited, reached through Singleton<LevelData>.Instance.
 * LoadLevel reads a level XML from Resources into a Level with its enemy spawns and weapon
 * switches. UpdateData rebuilds that Level from objects placed in a scene, and SaveOutCurrentLevel
 * writes it back in the element layout LoadLevel reads. The requested level ID is kept apart from
 * the loaded Level, and LoadXMLAsCondition turns a condition node into the matching statistics
 * object.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Globalization;

public class LevelData : Singleton<LevelData>
{
	public const string EVENT_TIMED = "time";

	// The below data is the actual content of the current level
	// The rest of this class makes it easier to organise, create,
	// edit and record what this content is

    private Level m_pCurrentLevel;
	
	// This is the ID of the level to load. If it is -1, then it'll make the game default to the first one
	private int m_iLevelToLoadID = -1;
	
	/// <summary>
	/// The in-memory form of one level file; LoadLevel and Clear both set the two collections, so
	/// they are non-null after either call completes.
	/// </summary>
	public class Level
	{
		public int iLevelID;
		public string strLevelName;
		

		public List<EnemyData> pEnemies;
		public Dictionary<string,bool> pEnabledWeapons;
	}
	
	/// <summary>
	/// An image path, positioned text blocks and a display condition of the type LoadXMLAsCondition
	/// returns.
	/// </summary>
	public class EventData
	{
		public string strImageFilePath;
		
		public List<TextData> pTextBlocks;
		
		public StatisticsDataTypes.StatisticData pDisplayCondition;
	}
	
	/// <summary>
	/// A text block's rectangle (fX, fY, fWidth, fHeight), an integer size and its text.
	/// </summary>
	public class TextData
	{
		public float fX;
		public float fY;
		public float fWidth;
		public float fHeight;
		public int iSize;
		public string strData;
	}
	
	/// <summary>
	/// One enemy spawn; the level creators use fCreateTime as the spawn x coordinate, and
	/// UpdateData fills it from an object's x position.
	/// </summary>
	public class EnemyData
	{
		public float fYPosition;
		public float fCreateTime;
		public EnemyTypes eCharacterType;
	}

	/// <summary>
	/// True once any ID has been set, including 0; calling SetLevelToLoadID(-1) makes it false
	/// again.
	/// </summary>
	public bool HasLevelBeenPlayed()
	{
		return m_iLevelToLoadID != -1;
	}
	
	public void SetLevelToLoadID(int iLevelID)
	{
		m_iLevelToLoadID = iLevelID;
	}
	
	/// <summary>
	/// Clamps negatives to 0, so with nothing set (-1) the level with ID 0 is requested.
	/// </summary>
	public int GetLevelToLoadID()
	{
		if(m_iLevelToLoadID < 0)
		{
			return 0;
		}
		return m_iLevelToLoadID;
	}

	/// <summary>
	/// Unlike GetLevelToLoadID, returns the raw value, which is -1 when no level has been set.
	/// </summary>
	public int GetPreviousLevelLoadedID()
	{
		return m_iLevelToLoadID;
	}
	
    public void LoadLevel(int iLevelID, string strFileName)
    {
        // The cache check compares only the ID, so asking for a different file under the ID
        // already loaded returns without reading anything.
        if (m_pCurrentLevel != null && m_pCurrentLevel.iLevelID == iLevelID)
        {
            return;
        }

		//Sometimes we want to load the level from the AllLevelData xml. This function loads it from the resources folder normally
		TextAsset pText = (TextAsset)Resources.Load("LevelData/" + strFileName, typeof(TextAsset));
		// Resources.Load returns null for a missing asset, so pText.text throws here when no
		// LevelData asset has that name.
		XMLDocWrapper pDoc = new XMLDocWrapper (pText.text);

        
        // The new Level replaces the old one before any node is read, so a malformed node that
        // throws below leaves a partly filled Level holding this ID.
        m_pCurrentLevel = new Level();
        m_pCurrentLevel.iLevelID = iLevelID;

		XMLNodeWrapper pMetaLevel = pDoc.SelectSingleNode("Level");

        m_pCurrentLevel.pEnemies = new List<EnemyData>();

		m_pCurrentLevel.strLevelName = pMetaLevel.SelectSingleNode ("LevelName").InnerText;

		XMLNodeWrapper pEnemies = pMetaLevel.SelectSingleNode ("Enemies");
		List<XMLNodeWrapper> pEnemyNodes = pEnemies.SelectNodes ("Enemy");

		foreach(XMLNodeWrapper pEnemy in pEnemyNodes)
		{
			EnemyData pEnemyData = new EnemyData ();
			// Invariant culture makes "1.5" parse the same on every device locale, matching the
			// invariant ToString used in SaveOutCurrentLevel.
			pEnemyData.fYPosition = float.Parse(pEnemy.SelectSingleNode("YPosition").InnerText, CultureInfo.InvariantCulture);
			pEnemyData.fCreateTime = float.Parse(pEnemy.SelectSingleNode("CreateTime").InnerText, CultureInfo.InvariantCulture);
			// Enum.Parse is case-sensitive here and throws on text that is not an EnemyTypes
			// member.
			pEnemyData.eCharacterType = (EnemyTypes)Enum.Parse(typeof(EnemyTypes), pEnemy.SelectSingleNode("EnemyType").InnerText);
			
			m_pCurrentLevel.pEnemies.Add(pEnemyData);
		}

		m_pCurrentLevel.pEnabledWeapons = new Dictionary<string, bool>();

		XMLNodeWrapper pWeapons = pMetaLevel.SelectSingleNode ("Weapons");
		// The Weapons element is optional; without it the level keeps an empty weapon dictionary.
		if (pWeapons != null) {
			List<XMLNodeWrapper> pWeaponNodes = pWeapons.SelectNodes ("Weapon");
			
			foreach (XMLNodeWrapper pWeapon in pWeaponNodes) {
				string strWeaponID = pWeapon.SelectSingleNode ("ID").InnerText;
				// Matches the text bool.ToString produces, which SaveOutCurrentLevel writes; any
				// other text, including "true", counts as disabled.
				bool bEnabled = pWeapon.SelectSingleNode ("Enabled").InnerText == "True";
				
				// Uses indexer assignment, so a repeated ID keeps the last Enabled value instead
				// of throwing.
				m_pCurrentLevel.pEnabledWeapons [strWeaponID] = bEnabled;
			}
		}
    }
	
	/// <summary>
	/// Maps a condition node's Type text, matched case-sensitively, to the statistics object for
	/// that type, built from its child elements. Optional flags are read only when their element
	/// exists; otherwise their defaults apply.
	/// </summary>
	public StatisticsDataTypes.StatisticData LoadXMLAsCondition(XMLNodeWrapper xmlCondition)
	{
		string strType = xmlCondition.SelectSingleNode("Type").InnerText;
		switch(strType)
		{
			case "SceneObjectsRemaining":
				int iRemaining = int.Parse(xmlCondition.SelectSingleNode("Remaining").InnerText);
				StatisticsDataTypes.SceneObjectsRemainingStatistic pSceneEvent = new StatisticsDataTypes.SceneObjectsRemainingStatistic(iRemaining);
				return pSceneEvent;
				
			case "EnemyDefeated":
				
				EnemyTypes eEnemyID = (EnemyTypes)Enum.Parse(typeof(EnemyTypes), xmlCondition.SelectSingleNode("EnemyType").InnerText);
				int iCount = int.Parse(xmlCondition.SelectSingleNode("Count").InnerText);
				StatisticsDataTypes.EnemyDefeatedStatistic pEnemyEvent = new StatisticsDataTypes.EnemyDefeatedStatistic(eEnemyID, iCount);
				return pEnemyEvent;
				
			case "TimePassed":
				
				float fTriggerTime = float.Parse(xmlCondition.SelectSingleNode("TriggerTime").InnerText, CultureInfo.InvariantCulture);
				// Defaults to true when no CompleteIfOver element exists; when the element is
				// present, only the exact text "True" keeps it true.
				bool bCompleteIfOver = true;
				XMLNodeWrapper pCompleteNode = xmlCondition.SelectSingleNode("CompleteIfOver");
				if(pCompleteNode != null)
				{
					bCompleteIfOver = pCompleteNode.InnerText == "True"; 
				}
				StatisticsDataTypes.TimePassed pTimeEvent = new StatisticsDataTypes.TimePassed(fTriggerTime, bCompleteIfOver);
				return pTimeEvent;
				
				
			case "ComboAchieved":
				
				int iCombo = int.Parse(xmlCondition.SelectSingleNode("Combo").InnerText);
				StatisticsDataTypes.ComboReached pComboEvent = new StatisticsDataTypes.ComboReached(iCombo);
				return pComboEvent;

			case "LevelComplete":
				
				StatisticsDataTypes.LevelComplete pLevelComplete = new StatisticsDataTypes.LevelComplete();
				
				return pLevelComplete;
				
			case "ScoreAchieved":
								
				int iScore = int.Parse(xmlCondition.SelectSingleNode("Score").InnerText);
				StatisticsDataTypes.ScoreAchieved pScoreTarget = new StatisticsDataTypes.ScoreAchieved(iScore);
				return pScoreTarget;
				
				
			case "CastleHealth":
				
				int iHealth = int.Parse(xmlCondition.SelectSingleNode("Health").InnerText);
				StatisticsDataTypes.CastleHealth pCastleAchievement = new StatisticsDataTypes.CastleHealth(iHealth);
				return pCastleAchievement;
				
			case "WeaponFired":

				string strItem = xmlCondition.SelectSingleNode("WeaponType").InnerText;
				int iCountFired = int.Parse(xmlCondition.SelectSingleNode("AmountFired").InnerText);

				// GreaterThan and RetainDescription both default to false and become true only for
				// the exact text "True".
				bool bMustBeGreaterThan = false;

				XMLNodeWrapper pGreaterTag = xmlCondition.SelectSingleNode("GreaterThan");
				if(pGreaterTag != null)
				{
					bMustBeGreaterThan = pGreaterTag.InnerText == "True";
				}

				bool bRetainDescription = false;

				XMLNodeWrapper pDescriptionTag = xmlCondition.SelectSingleNode("RetainDescription");
				if(pDescriptionTag != null)
				{
					bRetainDescription = pDescriptionTag.InnerText == "True";
				}

				StatisticsDataTypes.WeaponFired pWeaponFired = new StatisticsDataTypes.WeaponFired(strItem, iCountFired, bMustBeGreaterThan, bRetainDescription);
				return pWeaponFired;
				
			case "CastleHits":
				
				string strAttackType = xmlCondition.SelectSingleNode("AttackType").InnerText;
				int iAmountAllowed = int.Parse(xmlCondition.SelectSingleNode("AmountAllowed").InnerText);
				StatisticsDataTypes.CastleHits pCastleHits = new StatisticsDataTypes.CastleHits(strAttackType, iAmountAllowed);
				return pCastleHits;
				
			case "CoinCollection":
				
				int iCoinCount = int.Parse(xmlCondition.SelectSingleNode("Coins").InnerText);
				StatisticsDataTypes.CoinsCollected pCoinsCollected = new StatisticsDataTypes.CoinsCollected(iCoinCount);
				return pCoinsCollected;
				
			case "TorchesExtinguished":
				int iCountExtinguished = int.Parse(xmlCondition.SelectSingleNode("Torches").InnerText);
				StatisticsDataTypes.TorchesExtinguished pTorchesExtinguished = new StatisticsDataTypes.TorchesExtinguished(iCountExtinguished);
				return pTorchesExtinguished;
				
			case "EnemyWithWeapon":

				EnemyTypes eEnemyType = (EnemyTypes)Enum.Parse(typeof(EnemyTypes), xmlCondition.SelectSingleNode("EnemyType").InnerText);
				WeaponTypes eWeaponType = (WeaponTypes)Enum.Parse(typeof(WeaponTypes), xmlCondition.SelectSingleNode("WeaponType").InnerText);
				int iHits = int.Parse(xmlCondition.SelectSingleNode("Hits").InnerText);

				
				// Same default as TimePassed: true unless a CompleteIfOver element is present with
				// text other than "True".
				bool bCompleteIfOverWeapon = true;
				XMLNodeWrapper pCompleteWeaponNode = xmlCondition.SelectSingleNode("CompleteIfOver");
				if(pCompleteWeaponNode != null)
				{
					bCompleteIfOverWeapon = pCompleteWeaponNode.InnerText == "True"; 
				}

				StatisticsDataTypes.EnemyHitWithWeapon pEnemyWeaponEvent = new StatisticsDataTypes.EnemyHitWithWeapon(eEnemyType, eWeaponType, iHits, bCompleteIfOverWeapon);
				return pEnemyWeaponEvent;

			case "DwarfHogKnockOff":

				int iKnockoffCount = int.Parse(xmlCondition.SelectSingleNode("Killed").InnerText);

				StatisticsDataTypes.HogDwarfKnockOff pHogDwarfEvent = new StatisticsDataTypes.HogDwarfKnockOff(iKnockoffCount);

				return pHogDwarfEvent;

			case "Accuracy":

				int iAccuracy = int.Parse(xmlCondition.SelectSingleNode("Accuracy").InnerText);

				StatisticsDataTypes.Accuracy pAccuracyEvent = new StatisticsDataTypes.Accuracy(iAccuracy, 0);

				return pAccuracyEvent;
				
			default:
				
				// An unrecognised type is logged and answered with a base StatisticData instead of
				// throwing.
				Debug.Log("FAILED TO LOAD CONDITION " + strType);
				return new StatisticsDataTypes.StatisticData();
		}
	}
	
	/// <summary>
	/// Writes the current Level in the element layout LoadLevel reads back; iLevelID is not
	/// written, and LoadLevel takes the ID from its caller instead.
	/// </summary>
	public void SaveOutCurrentLevel(string strFilePath)
	{
		XMLDocWrapper pDoc = new XMLDocWrapper();
		
		XMLNodeWrapper pLevel = new XMLNodeWrapper("Level");
		pDoc.AppendChild(pLevel);
		
		XMLNodeWrapper pLevelName = new XMLNodeWrapper("LevelName");
		pLevelName.InnerText = m_pCurrentLevel.strLevelName;
		pLevel.AppendChild(pLevelName);
		
		XMLNodeWrapper pEnemies = new XMLNodeWrapper("Enemies");
		pLevel.AppendChild(pEnemies);
		
		foreach(EnemyData pEnemy in m_pCurrentLevel.pEnemies)
		{
			XMLNodeWrapper pEnemyNode = new XMLNodeWrapper("Enemy");
			pEnemies.AppendChild(pEnemyNode);
		
			
			XMLNodeWrapper pYPos = new XMLNodeWrapper("YPosition");
			// Invariant culture keeps the decimal separator as ".", so LoadLevel's invariant parse
			// reads it back on any locale.
			pYPos.InnerText = pEnemy.fYPosition.ToString(CultureInfo.InvariantCulture);
			pEnemyNode.AppendChild(pYPos);
			
			XMLNodeWrapper pCreateTime = new XMLNodeWrapper("CreateTime");
			pCreateTime.InnerText = pEnemy.fCreateTime.ToString(CultureInfo.InvariantCulture);
			pEnemyNode.AppendChild(pCreateTime);
			
			XMLNodeWrapper pType = new XMLNodeWrapper("EnemyType");
			// Enum names are written so the EnemyType text round-trips through Enum.Parse in
			// LoadLevel.
			pType.InnerText = pEnemy.eCharacterType.ToString();
			pEnemyNode.AppendChild(pType);
		}

		// Written even when the dictionary is empty, giving an empty Weapons element that
		// LoadLevel reads as no entries.
		XMLNodeWrapper pWeapons = new XMLNodeWrapper("Weapons");
		pLevel.AppendChild (pWeapons);

		foreach(string strWeaponID in m_pCurrentLevel.pEnabledWeapons.Keys)
		{
			XMLNodeWrapper pWeaponNode = new XMLNodeWrapper("Weapon");
			pWeapons.AppendChild(pWeaponNode);

			XMLNodeWrapper pWeaponID = new XMLNodeWrapper("ID");
			pWeaponID.InnerText = strWeaponID;
			pWeaponNode.AppendChild(pWeaponID);

			XMLNodeWrapper pWeaponEnabled = new XMLNodeWrapper("Enabled");
			// bool.ToString gives "True" or "False", the exact text LoadLevel compares against.
			pWeaponEnabled.InnerText = m_pCurrentLevel.pEnabledWeapons[strWeaponID].ToString();
			pWeaponNode.AppendChild(pWeaponEnabled);
		}

		TextFileIOSync pIO = TextFileIOSyncResourceLocator.GetIO();
		// Saved under Assets/Resources/LevelData, the folder LoadLevel loads from, so the same
		// strFilePath names this file for LoadLevel.
		pIO.SaveXML("Assets/Resources/LevelData/" + strFilePath + ".xml", pDoc);
	}

    public Level GetCurrentLevel()
    {
        return m_pCurrentLevel;
    }
	
	/// <summary>
	/// Gives a Level with iLevelID 0 and no name; because that Level is non-null, a following
	/// LoadLevel(0, ...) hits the cache check and returns without reading.
	/// </summary>
	public void Clear()
	{
		// After this, pEnabledWeapons is empty, so UpdateData starts from no weapon entries.
		m_pCurrentLevel = new Level();
		m_pCurrentLevel.pEnemies = new List<EnemyData>();
		m_pCurrentLevel.pEnabledWeapons = new Dictionary<string, bool>();
	}
	
	/// <summary>
	/// Rebuilds the current Level from scene objects and needs a non-null current Level from
	/// LoadLevel or Clear first. Enemies are replaced outright, while weapon entries are merged, so
	/// IDs absent from pWeapons keep their earlier values.
	/// </summary>
	public void UpdateData(int iLevelID, string strLevelName, List<GameObject> pEnemies, Dictionary<string, bool> pWeapons)
	{
		m_pCurrentLevel.iLevelID = iLevelID;
		
		m_pCurrentLevel.strLevelName = strLevelName;
		
		m_pCurrentLevel.pEnemies = new List<EnemyData>();	
		foreach(GameObject pEnemyObject in pEnemies)
		{
			// Also skips destroyed objects, because Unity's equality operator treats them as null.
			if(pEnemyObject == null)
				continue;
			
			EnemyData pEnemy = new EnemyData();
			
			// Instantiate appends "(Clone)" to names, so "X(Clone)" parses as X; a name that is
			// not an EnemyTypes member makes Enum.Parse throw.
			pEnemy.eCharacterType = (EnemyTypes)Enum.Parse(typeof(EnemyTypes), pEnemyObject.name.Replace("(Clone)", string.Empty));
			
			pEnemy.fYPosition = pEnemyObject.transform.position.y;
			// The x position is stored as the create time, mirroring the level creators, which
			// spawn each enemy at x = fCreateTime.
			pEnemy.fCreateTime = pEnemyObject.transform.position.x;
			
			m_pCurrentLevel.pEnemies.Add(pEnemy);
		}

		foreach(string strWeaponID in pWeapons.Keys)
		{
			m_pCurrentLevel.pEnabledWeapons[strWeaponID] = pWeapons[strWeaponID];
		}
	}
}
