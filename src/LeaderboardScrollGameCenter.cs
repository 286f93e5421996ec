/*
 * Shows the Game Center all-time leaderboard UI for the ID that LeaderboardIDs maps from the level
 * number, leaving the shop button visible.
 */
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.SocialPlatforms;

public class LeaderboardScrollGameCenter : LeaderboardScroll
{
    public override void Create(int iLevelID)
    {
        string strID = LeaderboardIDs.GetLeaderboardIDFromLevel(LeaderboardIDs.GetIDs(),iLevelID);

        GameCenterPlatform.ShowLeaderboardUI(strID,TimeScope.AllTime);
    }

    public override bool RequiresShopButtonHide()
    {
        return false;
    }
}
