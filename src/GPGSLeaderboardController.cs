/*
 * Reports a score to the leaderboard mapped to a level through Unity's Social API. Initialise
 * completes at once, and the three Show methods do nothing, so ResultsReceived is never raised
 * here.
 */
using UnityEngine.SocialPlatforms;
using UnityEngine;

public class GPGSLeaderboardController : LeaderboardController
{
    public override void Initialise()
    {
        InitialiseComplete();
    }

    public override void SetScore(int iScore, int iLevel)
    {
        string strLeaderboardID = LeaderboardIDs.GetLeaderboardIDFromLevel(LeaderboardIDs.GetIDs(), iLevel);

        Debug.Log("REPORTING SCORE TO " + strLeaderboardID + " " + iScore);

        // The null callback means this code never sees whether the report succeeded or failed.
        Social.ReportScore(iScore, strLeaderboardID, null);
    }

    public override void ShowFriends(int iLevel, int iPosition)
    {
    }

    public override void ShowGlobal(int iLevel, int iPosition)
    {
    }

    public override void ShowPlayer(int iLevel, int iPosition)
    {
    }
}
