/*
 * Keeps one save slot's progress in memory as a SaveDataContainer and turns it into an XML
 * document on demand. LoadSave reads the Version element and hands the text to the matching
 * versioned loader, which also fills the shared achievement object. Most mutators change m_pData
 * and then call SaveOutData, which builds the XML and passes it with the slot number to
 * RequestSave, whose subscriber does the actual writing. ClearData, run by the constructor, must
 * precede any accessor, since every list and the settings object are created there.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class SaveData
{
	/// <summary>
	/// Value copy of one level's stars, so callers of GetStarsForLevel cannot change the stored
	/// StarData.
	/// </summary>
	public struct LevelResult
	{
		public bool bStar1;
		public bool bStar2;
		public bool bStar3;
	}

	/// <summary>
	/// Everything one slot holds. pLevelsUnlocked is never written by SaveOutData, so it only lasts
	/// for the current session.
	/// </summary>
	public class SaveDataContainer
	{
		public int iCoinAmount;
		public List<LevelAndStarData> pLevelData;
		public List<PurchasedUpgrade> pUpgradesBought;
		public List<int> pTutorialsCompleted;
		public List<int> pUnlocksCompleted;
		public List<ScoreData> pScoreData;
		public SettingsData pSettingsData;
		public List<int> pLevelsUnlocked;
	}

	/// <summary>
	/// An entry exists only once UpdateStarsForLevel has run for that ID; GetHighestLevelReached
	/// works from these entries alone.
	/// </summary>
	public class LevelAndStarData
	{
		public int iLevelID;
		public StarData pStarData;
	}

	/// <summary>
	/// iLevelData holds a level ID; UpdateScore and GetScore match on it.
	/// </summary>
	public class ScoreData
	{
		public int iLevelData;
		public float fScore;
	}

	public class StarData
	{
		public bool bStar1;
		public bool bStar2;
		public bool bStar3;

		/// <summary>
		/// All stars start false; UpdateStarsForLevel uses this for a level seen for the first
		/// time.
		/// </summary>
		public StarData()
		{
		}

		public StarData( bool bStar1, bool bStar2, bool bStar3 )
		{
			this.bStar1 = bStar1;
			this.bStar2 = bStar2;
			this.bStar3 = bStar3;
		}
	}

	/// <summary>
	/// Entries are matched on the weapon and type strings together; strType is compared with effect
	/// types and with WeaponStats names.
	/// </summary>
	public class PurchasedUpgrade
	{
		public string strWeapon;
		public string strType;
		public int iLevel;
	}

	public class SettingsData
	{
		public bool bMusic;
		public bool bSounds;
	}

	public const int MAX_STARS = 150;
	/// <summary>
	/// Written into the Version element; LoadData needs a case for this number so the game can read
	/// back its own saves.
	/// </summary>
	private const int CURRENT_SAVE_DATA_VERSION = 4;
	/// <summary>
	/// Upper bound applied only in IncrementCoinAmount.
	/// </summary>
	private const int MAX_COINS = 9999;

	private string m_strFilePath;
	private SaveDataContainer m_pData;

	/// <summary>
	/// Replaced with a new instance on every ClearData.
	/// </summary>
	private UpgradeUnlockConditions m_pUpradeConditions;

	private int m_iSlotNum;

	/// <summary>
	/// Handed to the versioned loader to be filled on load and asked for its own XML node on save;
	/// ClearData replaces it.
	/// </summary>
	private AchievementPersistenData m_pAchievements;

	/// <summary>
	/// Each action starts as an empty delegate, so raising it with no subscriber does nothing
	/// instead of throwing.
	/// </summary>
	public Action SaveDataLoadSuccess = delegate {};
	public Action SaveDataCorrupt = delegate {};
	public Action<int, string> RequestSave = delegate {};

	/// <summary>
	/// Clearing here makes a new object a valid empty save, which SaveDataLoader reports as is when
	/// a slot has no file.
	/// </summary>
	public SaveData( int iSlotNum )
	{
		m_iSlotNum = iSlotNum;

		ClearData();
	}

	/// <summary>
	/// Parse failures such as a missing node or a non-numeric value land in the catch. An exception
	/// thrown by a SaveDataLoadSuccess handler is caught too, so SaveDataCorrupt can follow a
	/// success already raised.
	/// </summary>
	public void LoadSave( string strData )
	{
		try
		{
			LoadData( strData );
		}
		catch( Exception )
		{
			ClearData(); // just in case anything loaded before the exception occurred
			SaveDataCorrupt();
		}
	}

	private void LoadData( string strData )
	{
		XMLDocWrapper pSaveDoc = new XMLDocWrapper( strData );

		XMLNodeWrapper pSaveData = pSaveDoc.SelectSingleNode("SaveData");

		XMLNodeWrapper pVersionNode = pSaveData.SelectSingleNode("Version");

		// A save with no Version element is read as version 1.
		int iVersionNum = 1;
		if( pVersionNode != null )
		{
			iVersionNum = int.Parse( pVersionNode.InnerText );
		}

		// A version outside 1 to 4 matches no case, so m_pData keeps the contents it had and
		// success is still raised.
		switch( iVersionNum )
		{
			case 1:
				m_pData = SaveDataLoaderVersionOne.Load( strData, m_pAchievements );
				break;
			case 2:
				m_pData = SaveDataLoaderVersionTwo.Load( strData, m_pAchievements );
				break;
			case 3:
				m_pData = SaveDataLoaderVersionThree.Load( strData, m_pAchievements );
				break;
			case 4:
				m_pData = SaveDataLoaderVersionFour.Load( strData, m_pAchievements );
				break;
		}

		SaveDataLoadSuccess();
	}

	/// <summary>
	/// Element names and order here must match what SaveDataLoaderVersionFour reads. Booleans go
	/// through bool.ToString, giving "True" or "False", and the loader compares against "True".
	/// </summary>
	private void SaveOutData()
	{
		XMLDocWrapper pSaveDoc = new XMLDocWrapper();

		XMLNodeWrapper pSaveData = new XMLNodeWrapper( "SaveData" );
		pSaveDoc.AppendChild( pSaveData );

		XMLNodeWrapper pVersion = new XMLNodeWrapper( "Version" );
		pVersion.InnerText = CURRENT_SAVE_DATA_VERSION.ToString();
		pSaveData.AppendChild( pVersion );

		XMLNodeWrapper pCoins = new XMLNodeWrapper( "Coins" );
		pCoins.InnerText = m_pData.iCoinAmount.ToString();
		pSaveData.AppendChild( pCoins );

		XMLNodeWrapper pAchievements = m_pAchievements.Save();
		pSaveData.AppendChild( pAchievements );

		XMLNodeWrapper pLevelProgress = new XMLNodeWrapper( "LevelProgress" );
		for( int i = 0; i < m_pData.pLevelData.Count; i++ )
		{
			XMLNodeWrapper pLevel = new XMLNodeWrapper( "Level" );

			XMLNodeWrapper pID = new XMLNodeWrapper( "ID" );
			pID.InnerText = m_pData.pLevelData[ i ].iLevelID.ToString();
			pLevel.AppendChild( pID );

			XMLNodeWrapper pStar = new XMLNodeWrapper( "Stars" );

			XMLNodeWrapper pStar1 = new XMLNodeWrapper( "One" );
			pStar1.InnerText = m_pData.pLevelData[ i ].pStarData.bStar1.ToString();
			pStar.AppendChild( pStar1 );

			XMLNodeWrapper pStar2 = new XMLNodeWrapper( "Two" );
			pStar2.InnerText = m_pData.pLevelData[ i ].pStarData.bStar2.ToString();
			pStar.AppendChild( pStar2 );

			XMLNodeWrapper pStar3 = new XMLNodeWrapper( "Three" );
			pStar3.InnerText = m_pData.pLevelData[ i ].pStarData.bStar3.ToString();
			pStar.AppendChild( pStar3 );

			pLevel.AppendChild( pStar );

			pLevelProgress.AppendChild( pLevel );
		}
		pSaveData.AppendChild( pLevelProgress );

		XMLNodeWrapper pUpgrades = new XMLNodeWrapper( "Upgrades" );
		for( int i = 0; i < m_pData.pUpgradesBought.Count; i++ )
		{
			XMLNodeWrapper pUpgrade = new XMLNodeWrapper( "Upgrade" );

			XMLNodeWrapper pType = new XMLNodeWrapper( "Type" );
			pType.InnerText = m_pData.pUpgradesBought[ i ].strType;
			pUpgrade.AppendChild( pType );

			XMLNodeWrapper pWeapon = new XMLNodeWrapper( "Weapon" );
			pWeapon.InnerText = m_pData.pUpgradesBought[ i ].strWeapon;
			pUpgrade.AppendChild( pWeapon );

			XMLNodeWrapper pLevel = new XMLNodeWrapper( "Level" );
			pLevel.InnerText = m_pData.pUpgradesBought[ i ].iLevel.ToString();
			pUpgrade.AppendChild( pLevel );

			pUpgrades.AppendChild( pUpgrade );
		}
		pSaveData.AppendChild( pUpgrades );

		XMLNodeWrapper pTutorialsCompleted = new XMLNodeWrapper( "TutorialsCompleted" );
		for( int i = 0; i < m_pData.pTutorialsCompleted.Count; i++ )
		{
			XMLNodeWrapper pTutorialID = new XMLNodeWrapper( "TutorialID" );
			pTutorialID.InnerText = m_pData.pTutorialsCompleted[ i ].ToString();
			pTutorialsCompleted.AppendChild( pTutorialID );
		}
		pSaveData.AppendChild( pTutorialsCompleted );

		XMLNodeWrapper pUnlocksCompleted = new XMLNodeWrapper( "UnlocksCompleted" );
		foreach( int iID in m_pData.pUnlocksCompleted )
		{
			XMLNodeWrapper pUnlockID = new XMLNodeWrapper( "UnlockID" );
			pUnlockID.InnerText = iID.ToString();
			pUnlocksCompleted.AppendChild( pUnlockID );
		}
		pSaveData.AppendChild( pUnlocksCompleted );

		XMLNodeWrapper pScores = new XMLNodeWrapper( "Scores" );
		
		for( int i = 0; i < m_pData.pScoreData.Count; i++ )
		{
			XMLNodeWrapper pScoreData = new XMLNodeWrapper( "ScoreData" );

			XMLNodeWrapper pID = new XMLNodeWrapper( "LevelID" );
			pID.InnerText = m_pData.pScoreData[i].iLevelData.ToString();
			pScoreData.AppendChild( pID );

			XMLNodeWrapper pScore = new XMLNodeWrapper( "Score" );
			// Invariant culture keeps a period as the decimal sign, so 1234.5 is written as
			// "1234.5" under every locale and matches the invariant parse in the loader.
			pScore.InnerText = m_pData.pScoreData[i].fScore.ToString( CultureInfo.InvariantCulture );
			pScoreData.AppendChild( pScore );

			pScores.AppendChild( pScoreData );
		}

		pSaveData.AppendChild( pScores );

		XMLNodeWrapper pSettings = new XMLNodeWrapper( "Settings" );

		XMLNodeWrapper pMusicSetting = new XMLNodeWrapper( "Music" );
		pMusicSetting.InnerText = m_pData.pSettingsData.bMusic.ToString();
		pSettings.AppendChild( pMusicSetting );

		XMLNodeWrapper pSoundSetting = new XMLNodeWrapper( "Sound" );
		pSoundSetting.InnerText = m_pData.pSettingsData.bSounds.ToString();
		pSettings.AppendChild( pSoundSetting );			

		pSaveData.AppendChild( pSettings );

		RequestSave( m_iSlotNum, pSaveDoc.OuterXml );
	}

	/// <summary>
	/// Clamps only the top: 9995 plus 10 gives 9999, while a negative increment can take the total
	/// below zero. Nothing is saved here.
	/// </summary>
	public void IncrementCoinAmount( int iIncrementValue = 1 )
	{
		m_pData.iCoinAmount += iIncrementValue;
		m_pData.iCoinAmount = Mathf.Min( MAX_COINS, m_pData.iCoinAmount );
	}

	public void IncrementCoinAndSave( int iIncrementValue = 1 )
	{
		IncrementCoinAmount( iIncrementValue );
		SaveOutData();
	}

	public int GetCoinAmount()
	{
		return m_pData.iCoinAmount;
	}

	/// <summary>
	/// Returns the position of the first entry with this ID, or -1 when the level has no entry.
	/// </summary>
	public int TranslateIDToSaveIndex( int iLevelID )
	{
		int iIndex = -1;
		for( int i = 0; i < m_pData.pLevelData.Count; i++ )
		{
			if( ( iLevelID ) == ( m_pData.pLevelData[ i ].iLevelID ) )
			{
				iIndex = i;
				break;
			}
		}
		return iIndex;
	}

	public void ForceSave()
	{
		SaveOutData();
	}

	/// <summary>
	/// A level with no entry gives all three stars false. The whole list is scanned, so with
	/// duplicate IDs the last entry wins.
	/// </summary>
	public LevelResult GetStarsForLevel( int iLevelID )
	{
		LevelResult pLevelResult = new LevelResult();

		foreach( LevelAndStarData pLevelAndStars in m_pData.pLevelData )
		{
			if( pLevelAndStars.iLevelID == iLevelID )
			{
				pLevelResult.bStar1 = pLevelAndStars.pStarData.bStar1;
				pLevelResult.bStar2 = pLevelAndStars.pStarData.bStar2;
				pLevelResult.bStar3 = pLevelAndStars.pStarData.bStar3;
			}
		}

		return pLevelResult;
	}

	/// <summary>
	/// iLevelIndex is compared with level IDs. Star indexes 0, 1 and 2 map to the three stars; any
	/// other index, or an unknown level, gives false.
	/// </summary>
	public bool IsStarAchieved( int iLevelIndex, int iStarIndex )
	{
		foreach( LevelAndStarData pLevelAndStarData in m_pData.pLevelData )
		{
			if( pLevelAndStarData.iLevelID == iLevelIndex )
			{
				StarData pStarData = pLevelAndStarData.pStarData;

				if( iStarIndex == 0 )
				{
					return pStarData.bStar1;
				}
				else if( iStarIndex == 1 )
				{
					return pStarData.bStar2;
				}
				else if( iStarIndex == 2 )
				{
					return pStarData.bStar3;
				}

				return false;
			}
		}

		return false;
	}

	/// <summary>
	/// With too few coins the call returns without changing or saving anything. An existing entry
	/// for the same weapon and type is raised only when the new level is higher; otherwise the
	/// effect is appended as a new entry.
	/// </summary>
	public void PurchaseUpgrade( string strName, string strWeapon, WeaponEffect pEffect, int iCost )
	{
		if( m_pData.iCoinAmount < iCost )
		{
			return;
		}

		bool bPurchased = false;

		for( int i = 0; i < m_pData.pUpgradesBought.Count; i++ )
		{
			// if this is a higher level of an effect already bought, upgrade to the level
			if( ( m_pData.pUpgradesBought[ i ].strWeapon == strWeapon ) &&
				( m_pData.pUpgradesBought[ i ].strType == pEffect.strType ) &&
				( pEffect.iLevel > m_pData.pUpgradesBought[ i ].iLevel ) )
			{
				m_pData.pUpgradesBought[ i ].iLevel = pEffect.iLevel;
				bPurchased = true;
				break;
			}
		}

		// if we didn't buy this effect for this weapon, add it to the Bought list!
		if( !bPurchased )
		{
			PurchasedUpgrade pNewUpgrade = new PurchasedUpgrade();
			pNewUpgrade.strWeapon = strWeapon;
			pNewUpgrade.strType = pEffect.strType;
			pNewUpgrade.iLevel = pEffect.iLevel;

			m_pData.pUpgradesBought.Add( pNewUpgrade );
		}

		// The cost is taken after the upgrade is recorded; with 100 coins and a cost of 40, 60
		// remain.
		m_pData.iCoinAmount -= iCost;


		Singleton<GameTracker>.Instance.SendEvent("PurchasedUpgrade", strName, m_pData.pUpgradesBought);

		SaveOutData();
	}

	/// <summary>
	/// Returns 0 when nothing of this weapon and type has been bought, otherwise the level of the
	/// first matching entry.
	/// </summary>
	public int GetUpgradeLevelForType( string strWeapon, WeaponStats eType )
	{
		int iLevel = 0;

		foreach( PurchasedUpgrade pPurchasedUpgrade in m_pData.pUpgradesBought )
		{
			if( ( pPurchasedUpgrade.strWeapon == strWeapon ) &&
			    ( pPurchasedUpgrade.strType == eType.ToString() ) )
			{
				iLevel = pPurchasedUpgrade.iLevel;
				break;
			}
		}

		return iLevel;
	}

	/// <summary>
	/// Stars are only ever switched on; passing false never clears a star already earned. The first
	/// call for a level creates its entry and records the next ID in pLevelsUnlocked, so first
	/// finishing level 3 records 4.
	/// </summary>
	public void UpdateStarsForLevel( int iLevelID, bool bStar1, bool bStar2, bool bStar3 )
	{
		LevelAndStarData pLevelAndStarData = null;
		
		bool bFoundID = false;
		for( int i = 0; i < m_pData.pLevelData.Count; i++ )
		{
			if( m_pData.pLevelData[ i ].iLevelID == iLevelID )
			{
				pLevelAndStarData = m_pData.pLevelData[ i ];
				bFoundID = true;
				break;
			}
		}

		if( !bFoundID )
		{
			LevelAndStarData pNewLevelData = new LevelAndStarData();
			pNewLevelData.iLevelID = iLevelID;
			pNewLevelData.pStarData = new StarData();
			m_pData.pLevelData.Add( pNewLevelData );

			pLevelAndStarData = pNewLevelData;

			// this is a completely new level, mark it as such
			m_pData.pLevelsUnlocked.Add( iLevelID + 1 );
		}

		if( bStar1 )
		{
			pLevelAndStarData.pStarData.bStar1 = true;
		}
		if( bStar2 )
		{
			pLevelAndStarData.pStarData.bStar2 = true;
		}
		if( bStar3 )
		{
			pLevelAndStarData.pStarData.bStar3 = true;
		}


		// The event carries the ID from LevelData, not iLevelID, together with the whole level
		// list.
		Singleton<GameTracker>.Instance.SendEvent("StarConditionsUpdated", Singleton<LevelData>.Instance.GetLevelToLoadID(), m_pData.pLevelData);

		SaveOutData();
	}

	/// <summary>
	/// One more than the largest stored level ID: entries for 0, 1 and 4 give 5, and an empty list
	/// gives 0.
	/// </summary>
	public int GetHighestLevelReached()
	{
		int iHighestLevelReached = 0;

		foreach( LevelAndStarData pLevelData in m_pData.pLevelData )
		{
			int iCurLevelID = pLevelData.iLevelID + 1;
			if( iCurLevelID > iHighestLevelReached )
			{
				iHighestLevelReached = iCurLevelID;
			}
		}

		return iHighestLevelReached;

	}

	/// <summary>
	/// Uses the last entry matching the ID, or appends one with a score of 0. Only a higher score
	/// replaces the stored one and triggers a save: stored 120 and new 100 changes nothing.
	/// </summary>
	public void UpdateScore( int iLevelID, float fScore )
	{
		ScoreData pScoreData = null;
		
		for( int i = 0; i < m_pData.pScoreData.Count; i++ )
		{
			if( m_pData.pScoreData[ i ].iLevelData == iLevelID )
			{
				pScoreData = m_pData.pScoreData[ i ];
			}
		}

		if( pScoreData == null )
		{
			pScoreData = new ScoreData();
			pScoreData.iLevelData = iLevelID;
			
			m_pData.pScoreData.Add( pScoreData );
		}

		if( fScore > pScoreData.fScore )
		{
			pScoreData.fScore = fScore;
			SaveOutData();
		}
	}

	public float GetScore( int iLevelID )
	{
		float fScore = 0f;
		for( int i = 0; i < m_pData.pScoreData.Count; i++ )
		{
			if( iLevelID == m_pData.pScoreData[ i ].iLevelData )
			{
				fScore = m_pData.pScoreData[ i ].fScore;
				break;
			}
		}
		return fScore;
	}

	/// <summary>
	/// Returns the live list, so changes made by the caller become part of the next save.
	/// </summary>
	public List<int> GetTutorialsCompleted()
	{
		return m_pData.pTutorialsCompleted;
	}

	/// <summary>
	/// Unlike CompleteUnlock, this adds the ID even if it is already in the list.
	/// </summary>
	public void CompleteTutorial( int iTutorialID )
	{
		m_pData.pTutorialsCompleted.Add( iTutorialID );
		SaveOutData();
	}

	/// <summary>
	/// Filled by UpdateStarsForLevel during this session only; a load or clear starts it empty.
	/// </summary>
	public List<int> GetRecentlyUnlockedLevels()
	{
		return m_pData.pLevelsUnlocked;
	}

	public bool IsTutorialComplete( int iTutorialID )
	{
		if( m_pData.pTutorialsCompleted.Contains( iTutorialID ) )
		{
			return true;
		}

		return false;
	}

	public void CompleteUnlock( int iUnlockID )
	{
		// add it if it doesn't exist
		if( !m_pData.pUnlocksCompleted.Contains( iUnlockID ) )
		{
			m_pData.pUnlocksCompleted.Add( iUnlockID );
			// Saves only when the ID was new.
			SaveOutData();
		}
	}

	public bool IsUnlockComplete( int iUnlockID )
	{
		return m_pData.pUnlocksCompleted.Contains( iUnlockID );
	}

	/// <summary>
	/// Evaluated against the highest level reached and the upgrades actually bought.
	/// </summary>
	public bool IsUnlockConditionMet( string strConditionType, string strValue )
	{
		return m_pUpradeConditions.IsUnlockConditionMet( GetHighestLevelReached(), m_pData.pUpgradesBought, strConditionType, strValue );
	}

	/// <summary>
	/// Owning a higher level of the same weapon and type counts as having bought a lower one.
	/// </summary>
	public bool HasUpgradeBeenPurchased( AllUpgradeInfo.Upgrade pUpgrade )
	{
		foreach( PurchasedUpgrade pPurchasedUpgrade in m_pData.pUpgradesBought )
		{
			if( ( pPurchasedUpgrade.strWeapon == pUpgrade.strWeapon &&
				( pPurchasedUpgrade.strType == pUpgrade.pUpgradeEffect.strType ) &&
				 ( pPurchasedUpgrade.iLevel >= pUpgrade.pUpgradeEffect.iLevel ) ) )
			{
				return true;
			}
		}

		return false;
	}

	public bool IsMusicEnabled()
	{
		return m_pData.pSettingsData.bMusic;
	}

	/// <summary>
	/// Settings changes are written out at once.
	/// </summary>
	public void SetMusicEnable( bool bEnable )
	{
		m_pData.pSettingsData.bMusic = bEnable;
		SaveOutData();
	}

	public bool IsSoundEnabled()
	{
		return m_pData.pSettingsData.bSounds;
	}

	public void SetSoundEnable( bool bEnable )
	{
		m_pData.pSettingsData.bSounds = bEnable;
		SaveOutData();
	}

	/// <summary>
	/// Covers level IDs 0 to 49; each UpdateStarsForLevel call already saves, and one more save
	/// follows.
	/// </summary>
	public void DebugUnlockAllLevels()
	{
		for( int i = 0; i < 50; i++ )
		{
			UpdateStarsForLevel( i, true, true, true );
		}


		SaveOutData();
	}

	public void DebugUpgradeEverything( int iLevel )
	{
		UpgradeToLevel( iLevel );

		SaveOutData();
	}

	/// <summary>
	/// Rebuilds the bought list from scratch, repeating passes over every upgrade except "Base"
	/// until a pass adds nothing. Conditions are checked against iLevel and the list built so far,
	/// so an upgrade whose condition is met only once another is in the list can be added later in
	/// the same pass or in the next one. Each upgrade is added at most once. No coins are charged
	/// and nothing is saved here.
	/// </summary>
	public void UpgradeToLevel( int iLevel )
	{
		List<AllUpgradeInfo.Upgrade> pAllUpgrades = Singleton<AllUpgradeInfo>.Instance.GetData();

		bool bGoAgain = true;

		List<PurchasedUpgrade> pNewPurchased = new List<PurchasedUpgrade>();
		List<AllUpgradeInfo.Upgrade> pProcessed = new List<AllUpgradeInfo.Upgrade>();

		while( bGoAgain )
		{
			bGoAgain = false;
			foreach( AllUpgradeInfo.Upgrade pUpgrade in pAllUpgrades )
			{
				if( !pProcessed.Contains( pUpgrade ) && pUpgrade.strName != "Base" )
				{
					bool bMet = true;
					// if there are conditions, these need to be checked
					if( pUpgrade.pUnlockConditions.Count > 0 )
					{
						foreach( AllUpgradeInfo.UnlockCondition pCondition in pUpgrade.pUnlockConditions )
						{
							if( !m_pUpradeConditions.IsUnlockConditionMet( iLevel, pNewPurchased, pCondition.strType, pCondition.strValue ) )
							{
								bMet = false;
								break;
							}
						}
					}

					// if all conditions are met, "purchase" it
					if( bMet )
					{
						bGoAgain = true;
						AddEffectsAsUpgrades( pUpgrade.strWeapon, pUpgrade.pUpgradeEffect, pNewPurchased );
						pProcessed.Add( pUpgrade );
					}
				}
			}
		}

		// Replaces any upgrades bought before.
		m_pData.pUpgradesBought = pNewPurchased;
	}

	/// <summary>
	/// Keeps one entry per weapon and type, raising its level when the new effect is higher and
	/// leaving it alone when it is equal or lower.
	/// </summary>
	private void AddEffectsAsUpgrades( string strWeapon, WeaponEffect pEffect, List<PurchasedUpgrade> pPurchasedUpgrades )
	{
		bool bPurchased = false;
		foreach( PurchasedUpgrade pUpgrade in pPurchasedUpgrades )
		{
			if( ( pUpgrade.strWeapon == strWeapon ) &&
				( pUpgrade.strType == pEffect.strType ) )
			{
				if( pEffect.iLevel > pUpgrade.iLevel )
				{
					pUpgrade.iLevel = pEffect.iLevel;
				}
				bPurchased = true;
				break;
			}
		}

		// if we didn't buy this effect for this weapon, add it to the Bought list!
		if( !bPurchased )
		{
			PurchasedUpgrade pNewUpgrade = new PurchasedUpgrade();
			pNewUpgrade.strWeapon = strWeapon;
			pNewUpgrade.strType = pEffect.strType;
			pNewUpgrade.iLevel = pEffect.iLevel;
			
			pPurchasedUpgrades.Add( pNewUpgrade );
		}
	}

	public int GetStarsAchieved()
	{
		int iCount = 0;

		foreach( LevelAndStarData pLevel in m_pData.pLevelData )
		{
			if( pLevel.pStarData.bStar1 )
			{
				iCount += 1;
			}
			if( pLevel.pStarData.bStar2 )
			{
				iCount += 1;
			}
			if( pLevel.pStarData.bStar3 )
			{
				iCount += 1;
			}
		}

		return iCount;
	}

	/// <summary>
	/// Scores, unlocks, settings and achievements are not considered.
	/// </summary>
	public bool HasNoProgress()
	{
		return ( m_pData.pLevelData.Count == 0 &&
				m_pData.iCoinAmount == 0 &&
				m_pData.pUpgradesBought.Count == 0 &&
				m_pData.pTutorialsCompleted.Count == 0 );
	}

	public AchievementPersistenData GetAchievementData()
	{
		return m_pAchievements;
	}

	/// <summary>
	/// Writes the empty state out at once.
	/// </summary>
	public void Reset()
	{
		ClearData();
		SaveOutData();
	}

	/// <summary>
	/// Also replaces the condition and achievement objects, so an object returned earlier by
	/// GetAchievementData is no longer the one that gets saved.
	/// </summary>
	private void ClearData()
	{
		m_pData = new SaveDataContainer();
		m_pData.iCoinAmount = 0;
		m_pData.pLevelData = new List<LevelAndStarData>();
		m_pData.pUpgradesBought = new List<PurchasedUpgrade>();
		m_pData.pTutorialsCompleted = new List<int>();
		m_pData.pUnlocksCompleted = new List<int>();
		m_pData.pScoreData = new List<ScoreData>();
		m_pData.pSettingsData = new SettingsData();
		// Music and sound both default to on.
		m_pData.pSettingsData.bMusic = m_pData.pSettingsData.bSounds = true;
		m_pData.pLevelsUnlocked = new List<int>();

		m_pUpradeConditions = new UpgradeUnlockConditions();

		m_pAchievements = new AchievementPersistenData();
	}
}
