/*
 * Chooses the platform leaderboard implementation; every call returns a new
 * GPGSLeaderboardController.
 */
using UnityEngine;

public class LeaderboardsResourceLocator {


    public LeaderboardsResourceLocator()
    {
        
    }

    public static LeaderboardController GetLeaderboards()
    {
        return new GPGSLeaderboardController();
    }
}
