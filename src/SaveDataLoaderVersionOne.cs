/*
 * Parses an XML save string rooted at SaveData into a fresh SaveDataContainer. Achievements are
 * loaded from a fixed empty document rather than from the save, so they start blank. Coins and
 * LevelProgress must be present. Upgrades, TutorialsCompleted, Scores and Settings are optional
 * and give empty lists or default settings when missing. Unlocks are not read, so
 * pUnlocksCompleted keeps the empty list set by ClearData.
 */
using System.Collections.Generic;
using System.Globalization;

public class SaveDataLoaderVersionOne {

    public static SaveData.SaveDataContainer Load(string strData, AchievementPersistenData pAchievements) {
        // If the SaveData root is absent, reading Coins below fails and the whole load aborts.
        XMLDocWrapper cTempDoc = new XMLDocWrapper(strData);
        
        XMLNodeWrapper cSaveDataContainer = cTempDoc.SelectSingleNode("SaveData");

        SaveData.SaveDataContainer pSaveData = new SaveData.SaveDataContainer();

        ClearData(pSaveData);

        //This is not good. There has to be a better way to create default xml data

        string strAchievements = "<Achievements><EnemiesKilled></EnemiesKilled><EnemiesHit></EnemiesHit></Achievements>";
        XMLDocWrapper cAchievementDoc = new XMLDocWrapper(strAchievements);
        XMLNodeWrapper cAchievementsNode = cAchievementDoc.SelectSingleNode("Achievements");
        pAchievements.Load(cAchievementsNode);

        // int.Parse throws FormatException on empty or non-numeric text, so a blank Coins element
        // aborts the load.
        pSaveData.iCoinAmount = int.Parse(cSaveDataContainer.SelectSingleNode("Coins").InnerText);
        
        XMLNodeWrapper cLevelProgress = cSaveDataContainer.SelectSingleNode("LevelProgress");
        // Each Level needs an ID and a Stars node with One, Two and Three children; levels are
        // added in document order and duplicates are kept.
        List<XMLNodeWrapper> cLevelNodes = cLevelProgress.SelectNodes("Level");

        foreach(XMLNodeWrapper cLevel in cLevelNodes)
        {
            SaveData.LevelAndStarData pLevelData = new SaveData.LevelAndStarData();

            pLevelData.iLevelID = int.Parse(cLevel.SelectSingleNode("ID").InnerText);

            XMLNodeWrapper cStarNode = cLevel.SelectSingleNode("Stars");

            pLevelData.pStarData = new SaveData.StarData();
            // Only the exact text "True" counts: "true", "1" or an empty element all read as
            // false.
            pLevelData.pStarData.bStar1 = cStarNode.SelectSingleNode("One").InnerText == "True";
            pLevelData.pStarData.bStar2 = cStarNode.SelectSingleNode("Two").InnerText == "True";
            pLevelData.pStarData.bStar3 = cStarNode.SelectSingleNode("Three").InnerText == "True";

            pSaveData.pLevelData.Add(pLevelData);
        }

        // Each optional list is replaced just before its section is read, so a missing section
        // leaves it empty.
        pSaveData.pUpgradesBought = new List<SaveData.PurchasedUpgrade>();
        XMLNodeWrapper cUpgrades = cSaveDataContainer.SelectSingleNode("Upgrades");

        if(cUpgrades != null)
        {
            List<XMLNodeWrapper> cUpgradeNodes = cUpgrades.SelectNodes("Upgrade");
            foreach(XMLNodeWrapper cUpgrade in cUpgradeNodes)
            {
                SaveData.PurchasedUpgrade pUpgrade = new SaveData.PurchasedUpgrade();
                // Every Upgrade must have Weapon, Type and a numeric Level child, or the load
                // throws.
                pUpgrade.strWeapon = cUpgrade.SelectSingleNode("Weapon").InnerText;
                pUpgrade.strType = cUpgrade.SelectSingleNode("Type").InnerText;
                pUpgrade.iLevel = int.Parse(cUpgrade.SelectSingleNode("Level").InnerText);

                pSaveData.pUpgradesBought.Add(pUpgrade);
            }
        }

        pSaveData.pTutorialsCompleted = new List<int>();

        XMLNodeWrapper cTutorials = cSaveDataContainer.SelectSingleNode("TutorialsCompleted");

        if(cTutorials != null)
        {
            List<XMLNodeWrapper> cTutorialNodes = cTutorials.SelectNodes("TutorialID");

            foreach(XMLNodeWrapper TutorialID in cTutorialNodes)
            {
                // Each TutorialID must hold an integer; repeated IDs are all kept.
                pSaveData.pTutorialsCompleted.Add(int.Parse(TutorialID.InnerText));
            }
        }

        pSaveData.pScoreData = new List<SaveData.ScoreData>();

        XMLNodeWrapper cScoreDataNode = cSaveDataContainer.SelectSingleNode("Scores");

        if(cScoreDataNode != null)
        {
            // ScoreData entries are looked up inside the Scores section.
            List<XMLNodeWrapper> cScoreDataNodes = cScoreDataNode.SelectNodes("ScoreData");

            foreach(XMLNodeWrapper cScore in cScoreDataNodes)
            {
                SaveData.ScoreData pScoreData = new SaveData.ScoreData();

                pScoreData.iLevelData = int.Parse(cScore.SelectSingleNode("LevelID").InnerText);
                // Invariant culture makes "12.5" parse as 12.5 on any device locale, including
                // locales whose decimal separator is a comma.
                pScoreData.fScore = float.Parse(cScore.SelectSingleNode("Score").InnerText, CultureInfo.InvariantCulture);

                pSaveData.pScoreData.Add(pScoreData);
            }
        }

        pSaveData.pSettingsData = new SaveData.SettingsData();
        // Music and sound default to on and are overwritten only when a Settings element exists;
        // if it does, both its Music and Sound children are required.
        pSaveData.pSettingsData.bMusic = pSaveData.pSettingsData.bSounds = true;

        XMLNodeWrapper cSettingsDataNode = cSaveDataContainer.SelectSingleNode("Settings");

        if (cSettingsDataNode != null)
        {
            pSaveData.pSettingsData.bMusic = cSettingsDataNode.SelectSingleNode("Music").InnerText == "True";
            pSaveData.pSettingsData.bSounds = cSettingsDataNode.SelectSingleNode("Sound").InnerText == "True";
        }

        //THIS IS ONLY FOR SOURCES WITHOUT LIVE UPDATES. IT'S LAME BUT I'M LAZY.
        pSaveData.pLevelsUnlocked = new List<int>();
        
        // pLevelsUnlocked is returned empty by this loader whatever the input holds.
        return pSaveData;
    }

    /// <summary>
    /// Gives every list a fresh empty instance and turns music and sound on, so pUnlocksCompleted,
    /// which Load never reads, comes back as an empty list rather than null.
    /// </summary>
    private static void ClearData(SaveData.SaveDataContainer pSaveData)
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
