/*
 * Pages through friends' leaderboard scores ten at a time. Each press moves a stored offset and
 * raises FriendsResultsRequest with it. When that page arrives, UpdateEntriesCount enables or
 * disables Previous and Next to match it.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class FriendsLeaderboardScreenType : LeaderboardScreenType
{
    public FriendsLeaderboardScreenType(Transform pLeaderboard) : base(pLeaderboard)
    {

    }

    public override void NextScoresPressed()
    {
        m_iCurrentPosition += 10;
        FriendsResultsRequest.Invoke(m_iCurrentPosition);
    }

    public override void PreviousScoresPressed()
    {
        m_iCurrentPosition -= 10;
        // Clamped so that Previous on the first page asks for offset 0 again rather than a
        // negative one; 0 - 10 = -10 becomes 0.
        m_iCurrentPosition = Math.Max(m_iCurrentPosition, 0);
        FriendsResultsRequest.Invoke(m_iCurrentPosition);
    }

    public override void Refresh()
    {
        FriendsResultsRequest.Invoke(m_iCurrentPosition);
    }

    public override void UpdateEntriesCount(List<LeaderboardResult> pResults)
    {
        ResetButtons();

        // An empty result on the very first page means the list has no entries at all, so neither
        // direction can move.
        if (pResults.Count == 0 && m_iCurrentPosition == 0)
        {
            DisablePrevious();
            DisableNext();
        }
        else
        {
            if (m_iCurrentPosition == 0)
            {
                DisablePrevious();
            }

            // A page shorter than SCORES_PER_PAGE is treated as the last one; for example, 7
            // results disable Next.
            if (pResults.Count < LevelSelectLeaderboardScrollController.SCORES_PER_PAGE)
            {
                DisableNext();
            }
        }
    }

    private int m_iCurrentPosition;
}
