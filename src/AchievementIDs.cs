/*
 * Builds per-platform lookup tables from the Achievement enum to the ID string each store uses.
 * Every getter creates and fills a new dictionary on each call with the same 19 keys, so each
 * caller gets its own copy and can change it freely. GetAchievementIDs chooses which table is
 * handed out, and the other getters offer alternatives with the same shape. Some tables give
 * string.Empty for certain keys instead of an ID.
 */
using UnityEngine;
using System.Collections.Generic;

public class AchievementIDs : Singleton<AchievementIDs> {

	/// <summary>
	/// Public and empty; the class holds no state, so every call on any instance builds the same
	/// tables.
	/// </summary>
	public AchievementIDs () {	}

	/// <summary>
	/// Selects the active table: it returns the Google Play mapping unconditionally, so changing
	/// the target store means changing this one call.
	/// </summary>
	public Dictionary<Achievement, string> GetAchievementIDs () {
		// Every table lists all 19 keys, so reading any of them through the indexer on these
		// results never throws KeyNotFoundException.
		return GetGooglePlayAchievementIDs();
	}

	/// <summary>
	/// Maps every key to a Google Play ID string. Assigning through the indexer overwrites rather
	/// than throws, so a repeated key would silently keep the last value.
	/// </summary>
	public Dictionary<Achievement, string> GetGooglePlayAchievementIDs() {
		Dictionary<Achievement, string> achievements = new Dictionary<Achievement, string>();
		achievements[Achievement.CompleteLevel1] = "GOOGLE_PLAY_ACHIEVEMENT_ID_01";
		achievements[Achievement.CompleteLevel10] = "GOOGLE_PLAY_ACHIEVEMENT_ID_02";
		achievements[Achievement.CompleteLevel20] = "GOOGLE_PLAY_ACHIEVEMENT_ID_03";
		achievements[Achievement.CompleteLevel30] = "GOOGLE_PLAY_ACHIEVEMENT_ID_04";
		achievements[Achievement.CompleteLevel40] = "GOOGLE_PLAY_ACHIEVEMENT_ID_05";
		achievements[Achievement.CompleteLevel50] = "GOOGLE_PLAY_ACHIEVEMENT_ID_06";
		achievements[Achievement.BuyAllUpgrades] = "GOOGLE_PLAY_ACHIEVEMENT_ID_07";
		achievements[Achievement.FullyUpgradeBow] = "GOOGLE_PLAY_ACHIEVEMENT_ID_08";
		achievements[Achievement.FullyUpgradeSpear] = "GOOGLE_PLAY_ACHIEVEMENT_ID_09";
		achievements[Achievement.FullyUpgradeCrossbow] = "GOOGLE_PLAY_ACHIEVEMENT_ID_10";
		achievements[Achievement.Collect50Stars] = "GOOGLE_PLAY_ACHIEVEMENT_ID_11";
		achievements[Achievement.Collect100Stars] = "GOOGLE_PLAY_ACHIEVEMENT_ID_12";
		achievements[Achievement.Collect150Stars] = "GOOGLE_PLAY_ACHIEVEMENT_ID_13";
		achievements[Achievement.HitEveryEnemyWithSpear] = "GOOGLE_PLAY_ACHIEVEMENT_ID_14";
		achievements[Achievement.KnockHogOffDwarf] = "GOOGLE_PLAY_ACHIEVEMENT_ID_15";
		achievements[Achievement.Defeat50Dwarves] = "GOOGLE_PLAY_ACHIEVEMENT_ID_16";
		achievements[Achievement.UnlockTheSpear] = "GOOGLE_PLAY_ACHIEVEMENT_ID_17";
		achievements[Achievement.CompleteNightLevel] = "GOOGLE_PLAY_ACHIEVEMENT_ID_18";
		achievements[Achievement.Collect3StarsTimeLevel] = "GOOGLE_PLAY_ACHIEVEMENT_ID_19";
		// Returns the freshly built dictionary; nothing is cached between calls, so each call
		// allocates a new one.
		return achievements;
	}
	
	/// <summary>
	/// Same 19 keys as the other tables, each mapped to string.Empty, giving a table with every
	/// entry present but no ID text.
	/// </summary>
	public Dictionary<Achievement, string> GetDummyAchievements() {
		Dictionary<Achievement, string> achievements = new Dictionary<Achievement, string>();
		// string.Empty rather than null, so each value is a non-null string even though it has no
		// text.
		achievements[Achievement.CompleteLevel1] = string.Empty;
		achievements[Achievement.CompleteLevel10] = string.Empty;
		achievements[Achievement.CompleteLevel20] = string.Empty;
		achievements[Achievement.CompleteLevel30] = string.Empty;
		achievements[Achievement.CompleteLevel40] = string.Empty;
		achievements[Achievement.CompleteLevel50] = string.Empty;
		achievements[Achievement.BuyAllUpgrades] = string.Empty;
		achievements[Achievement.FullyUpgradeBow] = string.Empty;
		achievements[Achievement.FullyUpgradeSpear] = string.Empty;
		achievements[Achievement.FullyUpgradeCrossbow] = string.Empty;
		achievements[Achievement.Collect50Stars] = string.Empty;
		achievements[Achievement.Collect100Stars] = string.Empty;
		achievements[Achievement.Collect150Stars] = string.Empty;
		achievements[Achievement.HitEveryEnemyWithSpear] = string.Empty;
		achievements[Achievement.KnockHogOffDwarf] = string.Empty;
		achievements[Achievement.Defeat50Dwarves] = string.Empty;
		achievements[Achievement.UnlockTheSpear] = string.Empty;
		achievements[Achievement.CompleteNightLevel] = string.Empty;
		achievements[Achievement.Collect3StarsTimeLevel] = string.Empty;
		return achievements;
	}

	/// <summary>
	/// PlayStation table: short numeric strings for the level, upgrade and star entries, and
	/// string.Empty for the rest.
	/// </summary>
	public Dictionary<Achievement, string> GetPlayStationAchievementIDs() {
		Dictionary<Achievement, string> achievements = new Dictionary<Achievement, string>();
		// Numbering starts at "0" for the first level entry and runs to "5" across the six level
		// keys.
		achievements[Achievement.CompleteLevel1] = "0";
		achievements[Achievement.CompleteLevel10] = "1";
		achievements[Achievement.CompleteLevel20] = "2";
		achievements[Achievement.CompleteLevel30] = "3";
		achievements[Achievement.CompleteLevel40] = "4";
		achievements[Achievement.CompleteLevel50] = "5";
		// The numbers are not in key order here: BuyAllUpgrades gets "9" while the three weapon
		// entries below take "6" to "8", so keep each value tied to its key, not to its position.
		achievements[Achievement.BuyAllUpgrades] = "9";
		achievements[Achievement.FullyUpgradeBow] = "6";
		achievements[Achievement.FullyUpgradeSpear] = "7";
		achievements[Achievement.FullyUpgradeCrossbow] = "8";
		achievements[Achievement.Collect50Stars] = "10";
		achievements[Achievement.Collect100Stars] = "11";
		achievements[Achievement.Collect150Stars] = "12";
		// From here on the PlayStation table holds string.Empty for the remaining six keys.
		achievements[Achievement.HitEveryEnemyWithSpear] = string.Empty;
		achievements[Achievement.KnockHogOffDwarf] = string.Empty;
		achievements[Achievement.Defeat50Dwarves] = string.Empty;
		achievements[Achievement.UnlockTheSpear] = string.Empty;
		achievements[Achievement.CompleteNightLevel] = string.Empty;
		achievements[Achievement.Collect3StarsTimeLevel] = string.Empty;
		return achievements;
	}
	
	/// <summary>
	/// iOS table: one ID string per key, numbered in the same order as the Google Play and Steam
	/// tables.
	/// </summary>
	public Dictionary<Achievement, string> GetiOSAchievementIDS() {
		Dictionary<Achievement, string> achievements = new Dictionary<Achievement, string>();
		// IDs count up from 01 through 19 in key declaration order.
		achievements[Achievement.CompleteLevel1] = "IOS_ACHIEVEMENT_ID_01";
		achievements[Achievement.CompleteLevel10] = "IOS_ACHIEVEMENT_ID_02";
		achievements[Achievement.CompleteLevel20] = "IOS_ACHIEVEMENT_ID_03";
		achievements[Achievement.CompleteLevel30] = "IOS_ACHIEVEMENT_ID_04";
		achievements[Achievement.CompleteLevel40] = "IOS_ACHIEVEMENT_ID_05";
		achievements[Achievement.CompleteLevel50] = "IOS_ACHIEVEMENT_ID_06";
		achievements[Achievement.BuyAllUpgrades] = "IOS_ACHIEVEMENT_ID_07";
		achievements[Achievement.FullyUpgradeBow] = "IOS_ACHIEVEMENT_ID_08";
		achievements[Achievement.FullyUpgradeSpear] = "IOS_ACHIEVEMENT_ID_09";
		achievements[Achievement.FullyUpgradeCrossbow] = "IOS_ACHIEVEMENT_ID_10";
		achievements[Achievement.Collect50Stars] = "IOS_ACHIEVEMENT_ID_11";
		achievements[Achievement.Collect100Stars] = "IOS_ACHIEVEMENT_ID_12";
		achievements[Achievement.Collect150Stars] = "IOS_ACHIEVEMENT_ID_13";
		achievements[Achievement.HitEveryEnemyWithSpear] = "IOS_ACHIEVEMENT_ID_14";
		achievements[Achievement.KnockHogOffDwarf] = "IOS_ACHIEVEMENT_ID_15";
		achievements[Achievement.Defeat50Dwarves] = "IOS_ACHIEVEMENT_ID_16";
		achievements[Achievement.UnlockTheSpear] = "IOS_ACHIEVEMENT_ID_17";
		achievements[Achievement.CompleteNightLevel] = "IOS_ACHIEVEMENT_ID_18";
		achievements[Achievement.Collect3StarsTimeLevel] = "IOS_ACHIEVEMENT_ID_19";
		return achievements;
	}
	
	/// <summary>
	/// Xbox table: named IDs only for the upgrade, spear-hit, night-level and time-level entries;
	/// every other key maps to string.Empty.
	/// </summary>
	public Dictionary<Achievement, string> GetXboxAchievementIDS() {
		Dictionary<Achievement, string> achievements = new Dictionary<Achievement, string>();
		// Level-count entries get string.Empty in this table.
		achievements[Achievement.CompleteLevel1] = string.Empty;
		achievements[Achievement.CompleteLevel10] = string.Empty;
		achievements[Achievement.CompleteLevel20] = string.Empty;
		achievements[Achievement.CompleteLevel30] = string.Empty;
		achievements[Achievement.CompleteLevel40] = string.Empty;
		achievements[Achievement.CompleteLevel50] = string.Empty;
		// The four upgrade entries use descriptive names instead of the numbered style of the
		// other tables.
		achievements[Achievement.BuyAllUpgrades] = "AllUpgradesPurchased";
		achievements[Achievement.FullyUpgradeBow] = "AllBowUpgradesPurchased";
		achievements[Achievement.FullyUpgradeSpear] = "AllSpearUpgradesPurchased";
		achievements[Achievement.FullyUpgradeCrossbow] = "AllCrossbowUpgradesPurchased";
		achievements[Achievement.Collect50Stars] = string.Empty;
		achievements[Achievement.Collect100Stars] = string.Empty;
		achievements[Achievement.Collect150Stars] = string.Empty;
		achievements[Achievement.HitEveryEnemyWithSpear] = "EveryEnemyHitWithSpear";
		achievements[Achievement.KnockHogOffDwarf] =  string.Empty;
		achievements[Achievement.Defeat50Dwarves] = string.Empty;
		achievements[Achievement.UnlockTheSpear] = string.Empty;
		achievements[Achievement.CompleteNightLevel] = "NightLevelCompleted";
		achievements[Achievement.Collect3StarsTimeLevel] = "ThreeStarsOnTimeTrialLevel";
		return achievements;
	}

	/// <summary>
	/// Steam table: one ID string per key, in the same key order and numbering as the Google Play
	/// and iOS tables.
	/// </summary>
	public Dictionary<Achievement, string> GetSteamAchievementIDs()
	{
		Dictionary<Achievement, string> achievements = new Dictionary<Achievement, string>();
		// Same 01 to 19 numbering as the iOS and Google Play tables, so the Nth entry lines up
		// across the three.
		achievements[Achievement.CompleteLevel1] = "STEAM_ACHIEVEMENT_ID_01";
		achievements[Achievement.CompleteLevel10] = "STEAM_ACHIEVEMENT_ID_02";
		achievements[Achievement.CompleteLevel20] = "STEAM_ACHIEVEMENT_ID_03";
		achievements[Achievement.CompleteLevel30] = "STEAM_ACHIEVEMENT_ID_04";
		achievements[Achievement.CompleteLevel40] = "STEAM_ACHIEVEMENT_ID_05";
		achievements[Achievement.CompleteLevel50] = "STEAM_ACHIEVEMENT_ID_06";
		achievements[Achievement.BuyAllUpgrades] = "STEAM_ACHIEVEMENT_ID_07";
		achievements[Achievement.FullyUpgradeBow] = "STEAM_ACHIEVEMENT_ID_08";
		achievements[Achievement.FullyUpgradeSpear] = "STEAM_ACHIEVEMENT_ID_09";
		achievements[Achievement.FullyUpgradeCrossbow] = "STEAM_ACHIEVEMENT_ID_10";
		achievements[Achievement.Collect50Stars] = "STEAM_ACHIEVEMENT_ID_11";
		achievements[Achievement.Collect100Stars] = "STEAM_ACHIEVEMENT_ID_12";
		achievements[Achievement.Collect150Stars] = "STEAM_ACHIEVEMENT_ID_13";
		achievements[Achievement.HitEveryEnemyWithSpear] = "STEAM_ACHIEVEMENT_ID_14";
		achievements[Achievement.KnockHogOffDwarf] = "STEAM_ACHIEVEMENT_ID_15";
		achievements[Achievement.Defeat50Dwarves] = "STEAM_ACHIEVEMENT_ID_16";
		achievements[Achievement.UnlockTheSpear] = "STEAM_ACHIEVEMENT_ID_17";
		achievements[Achievement.CompleteNightLevel] = "STEAM_ACHIEVEMENT_ID_18";
		achievements[Achievement.Collect3StarsTimeLevel] = "STEAM_ACHIEVEMENT_ID_19";
		return achievements;
		
	}
}
