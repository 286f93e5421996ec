/*
 * Pages through the global leaderboard ten entries at a time. Previous and Next shift a stored
 * offset and raise GlobalResultsRequest with it, and Refresh asks for the same offset again.
 * UpdateEntriesCount sets the paging buttons from the size of the page that came back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GlobalLeaderboardScreenType : LeaderboardScreenType
{
    public GlobalLeaderboardScreenType(Transform pLeaderboard) : base(pLeaderboard)
    {

    }

    public override void NextScoresPressed()
    {
        m_iCurrentPosition += 10;
        GlobalResultsRequest.Invoke(m_iCurrentPosition);
    }

    public override void PreviousScoresPressed()
    {
        m_iCurrentPosition -= 10;
        // Keeps the offset at zero or above; from 0, Previous yields -10, which is clamped back to
        // 0 and re-requests the first page.
        m_iCurrentPosition = Math.Max(m_iCurrentPosition, 0);
        GlobalResultsRequest.Invoke(m_iCurrentPosition);
    }

    public override void Refresh()
    {
        GlobalResultsRequest.Invoke(m_iCurrentPosition);
    }

    public override void UpdateEntriesCount(List<LeaderboardResult> pResults)
    {
        ResetButtons();

        // No results at offset 0 means the board is empty, so both paging buttons are disabled.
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

            // Fewer than SCORES_PER_PAGE results mean there is nothing after this page; for
            // example, 3 entries at offset 20 disable Next.
            if (pResults.Count < LevelSelectLeaderboardScrollController.SCORES_PER_PAGE)
            {
                DisableNext();
            }
        }
    }

    private int m_iCurrentPosition;
}
