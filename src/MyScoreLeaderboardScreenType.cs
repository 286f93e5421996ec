/*
 * Pages through scores around the player's own rank, ten at a time, starting at offset -5 so the
 * first page surrounds the player. Previous and Next shift the offset and raise
 * MyScoreResultsRequest. UpdateEntriesCount disables Previous once rank 1 is on the page and
 * disables Next on a short page.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MyScoreLeaderboardScreenType : LeaderboardScreenType
{
    public MyScoreLeaderboardScreenType(Transform pLeaderboard) : base(pLeaderboard)
    {

    }

    public override void NextScoresPressed()
    {
        m_iCurrentPosition += 10;
        MyScoreResultsRequest.Invoke(m_iCurrentPosition);
    }

    public override void PreviousScoresPressed()
    {
        m_iCurrentPosition -= 10;
        // No clamp is applied here; the offset is relative to the player, and Previous is disabled
        // instead once rank 1 is shown.
        MyScoreResultsRequest.Invoke(m_iCurrentPosition);
    }

    public override void Refresh()
    {
        MyScoreResultsRequest.Invoke(m_iCurrentPosition);
    }

    public override void UpdateEntriesCount(List<LeaderboardResult> pResults)
    {
        ResetButtons();

        // An empty first page around the player means there is nothing to page through in either
        // direction.
        if (pResults.Count == 0 && m_iCurrentPosition == -5)
        {
            DisablePrevious();
            DisableNext();
        }
        else
        {
            // The top of the board is detected by rank 1 appearing in the page, because the offset
            // here is relative to the player rather than absolute.
            if (IsPositionInList(pResults, 1))
            {
                DisablePrevious();
            }

            if (pResults.Count < LevelSelectLeaderboardScrollController.SCORES_PER_PAGE)
            {
                DisableNext();
            }
        }
    }

    /// <summary>
    /// The Steam controller turns -5 into an around-user range of -4 to 5, covering four ranks
    /// above the player to five below.
    /// </summary>
    private int m_iCurrentPosition = -5;
}
