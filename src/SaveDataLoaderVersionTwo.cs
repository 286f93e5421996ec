/*
 * Parses an XML save string rooted at SaveData into a new SaveDataContainer. Achievements are
 * loaded from a fixed empty document instead of the save, so they start blank. Coins and
 * LevelProgress must exist. Upgrades, TutorialsCompleted, UnlocksCompleted, Scores and Settings
 * are optional, and a missing one gives an empty list or default settings. pLevelsUnlocked is
 * always empty.
 */
using System.Collections.Generic;
using System.Globalization;

public class SaveDataLoaderVersionTwo
{
    public static SaveData.SaveDataContainer Load(string strData, AchievementPersistenData pAchievements)
    {
        // If the SaveData root is absent, the Coins read below fails and nothing is returned.
        XMLDocWrapper cTempDoc = new XMLDocWrapper(strData);

        XMLNodeWrapper cSaveDataContainer = cTempDoc.SelectSingleNode("SaveData");

        SaveData.SaveDataContainer pSaveData = new SaveData.SaveDataContainer();

        ClearData(pSaveData);

        //This is not good. There has to be a better way to create default xml data

        string strAchievements = "<Achievements><EnemiesKilled></EnemiesKilled><EnemiesHit></EnemiesHit></Achievements>";
        XMLDocWrapper cAchievementDoc = new XMLDocWrapper(strAchievements);
        XMLNodeWrapper cAchievementsNode = cAchievementDoc.SelectSingleNode("Achievements");
        pAchievements.Load(cAchievementsNode);

        // int.Parse throws FormatException on blank or non-numeric text, aborting the load.
        pSaveData.iCoinAmount = int.Parse(cSaveDataContainer.SelectSingleNode("Coins").InnerText);

        XMLNodeWrapper cLevelProgress = cSaveDataContainer.SelectSingleNode("LevelProgress");
        // Each Level must carry an ID and a Stars node with One, Two and Three; levels keep
        // document order and duplicates stay.
        List<XMLNodeWrapper> cLevelNodes = cLevelProgress.SelectNodes("Level");

        foreach (XMLNodeWrapper cLevel in cLevelNodes)
        {
            SaveData.LevelAndStarData pLevelData = new SaveData.LevelAndStarData();

            pLevelData.iLevelID = int.Parse(cLevel.SelectSingleNode("ID").InnerText);

            XMLNodeWrapper cStarNode = cLevel.SelectSingleNode("Stars");

            pLevelData.pStarData = new SaveData.StarData();
            // Only the exact text "True" yields true; any other text, including "true" or an empty
            // element, yields false.
            pLevelData.pStarData.bStar1 = cStarNode.SelectSingleNode("One").InnerText == "True";
            pLevelData.pStarData.bStar2 = cStarNode.SelectSingleNode("Two").InnerText == "True";
            pLevelData.pStarData.bStar3 = cStarNode.SelectSingleNode("Three").InnerText == "True";

            pSaveData.pLevelData.Add(pLevelData);
        }

        // Each optional list is rebuilt just before its section is read, so a missing section
        // leaves it empty.
        pSaveData.pUpgradesBought = new List<SaveData.PurchasedUpgrade>();
        XMLNodeWrapper cUpgrades = cSaveDataContainer.SelectSingleNode("Upgrades");

        if (cUpgrades != null)
        {
            List<XMLNodeWrapper> cUpgradeNodes = cUpgrades.SelectNodes("Upgrade");
            foreach (XMLNodeWrapper cUpgrade in cUpgradeNodes)
            {
                SaveData.PurchasedUpgrade pUpgrade = new SaveData.PurchasedUpgrade();
                // Every Upgrade needs Weapon, Type and a numeric Level child, or the load throws.
                pUpgrade.strWeapon = cUpgrade.SelectSingleNode("Weapon").InnerText;
                pUpgrade.strType = cUpgrade.SelectSingleNode("Type").InnerText;
                pUpgrade.iLevel = int.Parse(cUpgrade.SelectSingleNode("Level").InnerText);

                pSaveData.pUpgradesBought.Add(pUpgrade);
            }
        }

        pSaveData.pTutorialsCompleted = new List<int>();

        XMLNodeWrapper cTutorials = cSaveDataContainer.SelectSingleNode("TutorialsCompleted");

        if (cTutorials != null)
        {
            List<XMLNodeWrapper> cTutorialNodes = cTutorials.SelectNodes("TutorialID");

            foreach (XMLNodeWrapper TutorialID in cTutorialNodes)
            {
                // Each TutorialID must be an integer; repeated IDs are all kept.
                pSaveData.pTutorialsCompleted.Add(int.Parse(TutorialID.InnerText));
            }
        }


        // Each UnlockID must be an integer; IDs are appended in document order, duplicates
        // included.
        pSaveData.pUnlocksCompleted = new List<int>();

        XMLNodeWrapper cUnlocks = cSaveDataContainer.SelectSingleNode("UnlocksCompleted");

        if (cUnlocks != null)
        {
            List<XMLNodeWrapper> cUnlockNodes = cUnlocks.SelectNodes("UnlockID");

            foreach (XMLNodeWrapper pUnlockNode in cUnlockNodes)
            {
                pSaveData.pUnlocksCompleted.Add(int.Parse(pUnlockNode.InnerText));
            }
        }

        pSaveData.pScoreData = new List<SaveData.ScoreData>();

        XMLNodeWrapper cScoreDataNode = cSaveDataContainer.SelectSingleNode("Scores");

        if (cScoreDataNode != null)
        {
            // ScoreData is searched under the Scores node.
            List<XMLNodeWrapper> cScoreDataNodes = cScoreDataNode.SelectNodes("ScoreData");

            foreach (XMLNodeWrapper cScore in cScoreDataNodes)
            {
                SaveData.ScoreData pScoreData = new SaveData.ScoreData();

                pScoreData.iLevelData = int.Parse(cScore.SelectSingleNode("LevelID").InnerText);
                // With invariant culture, "12.5" reads as 12.5 on every device locale,
                // comma-decimal ones included.
                pScoreData.fScore = float.Parse(cScore.SelectSingleNode("Score").InnerText, CultureInfo.InvariantCulture);

                pSaveData.pScoreData.Add(pScoreData);
            }
        }

        pSaveData.pSettingsData = new SaveData.SettingsData();
        // Music and sound start on and are overwritten only if Settings exists; in that case its
        // Music and Sound children must both be present.
        pSaveData.pSettingsData.bMusic = pSaveData.pSettingsData.bSounds = true;

        XMLNodeWrapper cSettingsDataNode = cSaveDataContainer.SelectSingleNode("Settings");

        if (cSettingsDataNode != null)
        {
            pSaveData.pSettingsData.bMusic = cSettingsDataNode.SelectSingleNode("Music").InnerText == "True";
            pSaveData.pSettingsData.bSounds = cSettingsDataNode.SelectSingleNode("Sound").InnerText == "True";
        }

        //THIS IS ONLY FOR SOURCES WITHOUT LIVE UPDATES. IT'S LAME BUT I'M LAZY.
        pSaveData.pLevelsUnlocked = new List<int>();

        // pLevelsUnlocked goes back empty whatever the input holds.
        return pSaveData;
    }

    /// <summary>
    /// Puts a fresh empty list in every collection and turns music and sound on, so no collection
    /// on the result is null.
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
