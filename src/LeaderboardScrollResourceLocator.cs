/*
 * Picks which leaderboard variant to use, here Google Play Games.
 */
using UnityEngine;

public class LeaderboardScrollResourceLocator
{
    public static LeaderboardScroll GetScroll(Transform pLeaderboardContainer)
    {
        return new LeaderboardScrollGPGS();
    }
}
