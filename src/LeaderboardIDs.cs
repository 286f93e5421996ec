/*
 * Maps the levels that have leaderboards (4, 14, 24, 33, 36 and 46) to per-platform leaderboard
 * identifiers, with one table each for Steam, iOS and Android. Lookups scan a table linearly by
 * level number. GetIDs returns the Android table.
 */
using UnityEngine;

public class LeaderboardIDs
{
    public class LeaderboardLevel
    {
        public LeaderboardLevel(string strID, int iLevel)
        {
            this.strID = strID;
            this.iLevel = iLevel;
        }

        public string strID;
        public int iLevel;
    }

    /// <summary>
    /// Steam looks leaderboards up by these names. SteamLeaderboardController stores the found
    /// handles in this array's order and indexes them by position here, so reordering entries
    /// changes which board a level uses.
    /// </summary>
    public static LeaderboardLevel[] SteamIDs = 
    {
        new LeaderboardLevel("Time is Short", 4),
        new LeaderboardLevel("Travelling at Knight Speed", 14),
        new LeaderboardLevel("Keep the Beating in Time", 24),
        new LeaderboardLevel("Ain't Nobody Got Time For That", 33),
        new LeaderboardLevel("The Missing Drink", 36),
        new LeaderboardLevel("You Got Stones", 46),
    };

    //Leaderboard ID unique per platform
    public static LeaderboardLevel[] iOSIDs =
    {
        new LeaderboardLevel("IOS_LEADERBOARD_ID_LEVEL_4", 4),
        new LeaderboardLevel("IOS_LEADERBOARD_ID_LEVEL_14", 14),
        new LeaderboardLevel("IOS_LEADERBOARD_ID_LEVEL_24", 24),
        new LeaderboardLevel("IOS_LEADERBOARD_ID_LEVEL_33", 33),
        new LeaderboardLevel("IOS_LEADERBOARD_ID_LEVEL_36", 36),
        new LeaderboardLevel("IOS_LEADERBOARD_ID_LEVEL_46", 46)
    };

    /// <summary>
    /// Same six levels and order as the other tables; only the identifier strings differ.
    /// </summary>
    public static LeaderboardLevel[] AndroidIDs =
   {
       new LeaderboardLevel("ANDROID_LEADERBOARD_ID_LEVEL_4", 4),
        new LeaderboardLevel("ANDROID_LEADERBOARD_ID_LEVEL_14", 14),
        new LeaderboardLevel("ANDROID_LEADERBOARD_ID_LEVEL_24", 24),
        new LeaderboardLevel("ANDROID_LEADERBOARD_ID_LEVEL_33", 33),
        new LeaderboardLevel("ANDROID_LEADERBOARD_ID_LEVEL_36", 36),
        new LeaderboardLevel("ANDROID_LEADERBOARD_ID_LEVEL_46", 46)
    };

    /// <summary>
    /// Returns false for an empty table or for a level with no entry, such as level 5.
    /// </summary>
    public static bool LeaderboardExistsAtLevel(LeaderboardLevel[] IDs, int iLevel)
    {
        foreach (LeaderboardLevel pLeaderboard in IDs)
        {
            if (pLeaderboard.iLevel == iLevel)
            {
                return true;
            }
        }

        return false;
    }

    public static LeaderboardLevel[] GetIDs()
    {
        // Every call gets the Android table, whatever platform is running.
        return AndroidIDs; 
    }
    
    /// <summary>
    /// Returns the first matching entry's ID, or string.Empty when the level has no leaderboard, so
    /// callers need to test for an empty result.
    /// </summary>
    public static string GetLeaderboardIDFromLevel(LeaderboardLevel[] pIDs, int iLevel)
    {
        foreach(LeaderboardLevel leaderboard in pIDs)
        {
            if(leaderboard.iLevel == iLevel)
            {
                return leaderboard.strID;
            }
        }

        return string.Empty;
    }
}
