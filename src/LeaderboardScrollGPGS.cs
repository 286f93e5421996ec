/*
 * Shows the Google Play Games leaderboard UI for the ID that LeaderboardIDs maps from the level,
 * leaving the shop button visible.
 */
using GooglePlayGames;

public class LeaderboardScrollGPGS : LeaderboardScroll
{
    public override void Create(int iLevelID)
    {
        string strID = LeaderboardIDs.GetLeaderboardIDFromLevel(LeaderboardIDs.GetIDs(),iLevelID);

        PlayGamesPlatform.Instance.ShowLeaderboardUI(strID);
    }

    public override bool RequiresShopButtonHide()
    {
        return false;
    }
}
