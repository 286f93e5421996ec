/*
 * Opens an in-game leaderboard: Create loads the LevelSelectLeaderboards prefab from Resources and
 * places it under the container given at construction. It then relays the prefab controller's
 * close event to OnLeaderboardClosed.
 */
using UnityEngine;

public class LeaderboardScrollActive : LeaderboardScroll
{
    private Transform m_pLeaderboardContainer;

    public LeaderboardScrollActive(Transform pLeaderboardContainer)
    {
        m_pLeaderboardContainer = pLeaderboardContainer;
    }

    public override void Create(int iLevelID)
    {
        GameObject pLeaderboard = Resources.Load<GameObject>("LevelSelectLeaderboards");
        GameObject pScrollInstance = GameObject.Instantiate(pLeaderboard);
        pScrollInstance.transform.SetParent(m_pLeaderboardContainer,false);
        LevelSelectLeaderboardScrollController pController = pScrollInstance.GetComponent<LevelSelectLeaderboardScrollController>();
        // The lambda reads OnLeaderboardClosed when the event fires, so handlers added after
        // Create still run.
        pController.OnClosed += () => { OnLeaderboardClosed(); };
        pController.SetLeaderboardLevel(iLevelID);
    }

    public override bool RequiresShopButtonHide()
    {
        return true;
    }
}
