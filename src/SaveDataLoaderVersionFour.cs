/*
 * Parses the XML layout written by SaveData.SaveOutData into a new SaveDataContainer and loads the
 * Achievements element into the passed achievement object. Coins, LevelProgress and each level's
 * ID and star elements are required: a missing node gives a null reference and a bad number a
 * parse exception, both left to the caller. Upgrades, TutorialsCompleted, UnlocksCompleted, Scores
 * and Settings may be absent, leaving empty lists or both settings on.
 */
using System.Collections.Generic;
using System.Globalization;

public class SaveDataLoaderVersionFour
{
	public static SaveData.SaveDataContainer Load( string strData, AchievementPersistenData pAchievements )
	{
		XMLDocWrapper pSaveDoc = new XMLDocWrapper( strData );
		XMLNodeWrapper pSaveData = pSaveDoc.SelectSingleNode("SaveData");

		SaveData.SaveDataContainer pData = new SaveData.SaveDataContainer();
		ClearData( pData );

		// COINS
		pData.iCoinAmount = int.Parse( pSaveData.SelectSingleNode( "Coins" ).InnerText );

		// PROGRESS
		XMLNodeWrapper pProgressNode = pSaveData.SelectSingleNode( "LevelProgress" );

		// ACHIEVEMENTS
		pAchievements.Load( pSaveData.SelectSingleNode( "Achievements" ) );

		// LEVELS
		List<XMLNodeWrapper> pLevelNodes = pProgressNode.SelectNodes( "Level" );
		// Levels are added in document order; repeated IDs stay as separate entries.
		foreach( XMLNodeWrapper pLevelNode in pLevelNodes )
		{
			SaveData.LevelAndStarData pLevelAndStarData = new SaveData.LevelAndStarData();
			pLevelAndStarData.iLevelID = int.Parse( pLevelNode.SelectSingleNode( "ID" ).InnerText );

			XMLNodeWrapper pLevelStarNode = pLevelNode.SelectSingleNode( "Stars" );
			pLevelAndStarData.pStarData = new SaveData.StarData();
			// Only the exact text "True", as bool.ToString writes it, counts as earned; "true" or
			// any other text reads as false.
			pLevelAndStarData.pStarData.bStar1 = ( pLevelStarNode.SelectSingleNode( "One" ).InnerText == "True" );
			pLevelAndStarData.pStarData.bStar2 = ( pLevelStarNode.SelectSingleNode( "Two" ).InnerText == "True" );
			pLevelAndStarData.pStarData.bStar3 = ( pLevelStarNode.SelectSingleNode( "Three" ).InnerText == "True" );

			pData.pLevelData.Add( pLevelAndStarData );
		}

		// UPGRADES
		pData.pUpgradesBought = new List<SaveData.PurchasedUpgrade>();
		XMLNodeWrapper pUpgradesNode = pSaveData.SelectSingleNode( "Upgrades" );
		// A missing Upgrades element leaves the list empty instead of failing.
		if( pUpgradesNode != null )
		{
			List<XMLNodeWrapper> pUpgradeNodes = pUpgradesNode.SelectNodes( "Upgrade" );
			foreach( XMLNodeWrapper pUpgradeNode in pUpgradeNodes )
			{
				SaveData.PurchasedUpgrade pUpgradeData = new SaveData.PurchasedUpgrade();
				pUpgradeData.strWeapon = pUpgradeNode.SelectSingleNode( "Weapon" ).InnerText;
				pUpgradeData.strType = pUpgradeNode.SelectSingleNode( "Type" ).InnerText;
				// Within an Upgrade, the Weapon, Type and Level elements must all be present.
				pUpgradeData.iLevel = int.Parse( pUpgradeNode.SelectSingleNode( "Level" ).InnerText );
				
				pData.pUpgradesBought.Add( pUpgradeData );
			}
		}

		// TUTORIALS COMPLETED
		pData.pTutorialsCompleted = new List<int>();
		XMLNodeWrapper pTutorialsCompletedNode = pSaveData.SelectSingleNode( "TutorialsCompleted" );
		if( pTutorialsCompletedNode != null )
		{
			List<XMLNodeWrapper> pTutorialNodes = pTutorialsCompletedNode.SelectNodes("TutorialID");
			foreach( XMLNodeWrapper pTutorialNode in pTutorialNodes )
			{
				pData.pTutorialsCompleted.Add( int.Parse( pTutorialNode.InnerText ) );
			}			
		}

		// UNLOCKS COMPLETED
		pData.pUnlocksCompleted = new List<int>();
		XMLNodeWrapper pUnlocksCompletedNode = pSaveData.SelectSingleNode( "UnlocksCompleted" );
		if( pUnlocksCompletedNode != null )
		{
			List<XMLNodeWrapper> pUnlockNodes = pUnlocksCompletedNode.SelectNodes("UnlockID");
			foreach( XMLNodeWrapper pUnlockNode in pUnlockNodes )
			{
				pData.pUnlocksCompleted.Add( int.Parse( pUnlockNode.InnerText ) );
			}			
		}

		// SCORES
		pData.pScoreData = new List<SaveData.ScoreData>();
		XMLNodeWrapper pScoresNode = pSaveData.SelectSingleNode( "Scores" );
		if( pScoresNode != null )
		{
			List<XMLNodeWrapper> pScoreNodes = pScoresNode.SelectNodes("ScoreData");
			foreach( XMLNodeWrapper pScoreNode in pScoreNodes )
			{
				SaveData.ScoreData pScoreData = new SaveData.ScoreData();

				pScoreData.iLevelData = int.Parse( pScoreNode.SelectSingleNode( "LevelID" ).InnerText );
				// Invariant culture matches how SaveOutData writes scores, so "1234.5" parses the
				// same under a locale that uses a comma for decimals.
				pScoreData.fScore = float.Parse( pScoreNode.SelectSingleNode( "Score" ).InnerText, CultureInfo.InvariantCulture );

				pData.pScoreData.Add( pScoreData );
			}
		}

		// SETTINGS
		pData.pSettingsData = new SaveData.SettingsData();
		// Both settings stay on only when Settings is missing; when it is present, Music and Sound
		// must each exist.
		pData.pSettingsData.bMusic = pData.pSettingsData.bSounds = true;
		XMLNodeWrapper pSettings = pSaveData.SelectSingleNode("Settings");
		if( pSettings != null )
		{
			pData.pSettingsData.bMusic = pSettings.SelectSingleNode("Music").InnerText == "True";
			pData.pSettingsData.bSounds = pSettings.SelectSingleNode("Sound").InnerText == "True";
		}
		
		// Recently unlocked levels are never read from the file, so this list always starts empty
		// after a load.
		pData.pLevelsUnlocked = new List<int>();

		return pData;
	}

	/// <summary>
	/// Gives every list and the settings object an instance so the container has no null members
	/// before parsing; coins keep the default 0.
	/// </summary>
	private static void ClearData( SaveData.SaveDataContainer pSaveData )
	{
		pSaveData.pLevelData = new List<SaveData.LevelAndStarData>();
		pSaveData.pUpgradesBought = new List<SaveData.PurchasedUpgrade>();
		pSaveData.pTutorialsCompleted = new List<int>();
		pSaveData.pUnlocksCompleted = new List<int>();
		pSaveData.pScoreData = new List<SaveData.ScoreData>();
		pSaveData.pSettingsData = new SaveData.SettingsData();
		pSaveData.pSettingsData.bMusic = pSaveData.pSettingsData.bSounds = true;
	}
}
