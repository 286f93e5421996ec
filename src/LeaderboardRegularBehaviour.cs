/*
 * Drives a leaderboard screen for one level once the backend is ready. Each tab click builds a new
 * screen-type object and hooks its three request events to the LeaderboardManager singleton, and
 * results come back through OnResultsReceived to fill the rows. One flag blocks new requests and
 * paging from the start of a request until its results arrive. Init opens the all-time tab, and
 * OnDestroy must run to detach from the manager.
 */
using System.Collections.Generic;
using UnityEngine;

public class LeaderboardRegularBehaviour : LeaderboardBehaviour
{
    /// <summary>
    /// Set by StartLeaderboardRequest and cleared only when results are received; if they never
    /// arrive, paging and further requests stay blocked.
    /// </summary>
    private bool                    m_bRequestActive;
    private LeaderboardScreenType   m_pScreenType;
    private Transform               m_pLeaderboard;
    private int                     m_iLevel;

    public LeaderboardRegularBehaviour(Transform pLeaderboard, int iLevel) : base(pLeaderboard)
    {
        m_pLeaderboard = pLeaderboard;
        m_iLevel = iLevel;
        Singleton<LeaderboardManager>.Instance.OnResultsReceived += OnLeaderboardResult;
    }

    public override void Init()
    {
        AllTimeScoreClicked();
    }

    public override void Update()
    {

    }

    public override void OnDestroy()
    {
        Singleton<LeaderboardManager>.Instance.OnResultsReceived -= OnLeaderboardResult;
    }

    /// <summary>
    /// Hides the icon and passes the whole list to the screen type before any rows are added; an
    /// empty list shows the no-scores UI instead.
    /// </summary>
    private void OnLeaderboardResult(List<LeaderboardResult> pResults)
    {
        HideLoadingIcon();
        m_pScreenType.UpdateEntriesCount(pResults);

        if (pResults.Count > 0)
        {
            foreach (LeaderboardResult pResult in pResults)
            {
                AddToLeaderboardRequest(pResult);
            }
        }
        else
        {
            ShowNoScoresUIRequest();
        }

        m_bRequestActive = false;
    }

    private void SetScreenType(LeaderboardScreenType pScreenType)
    {
        m_pScreenType = pScreenType;
        // Handlers are attached to this new object. Each one clears the rows, shows the icon,
        // calls the matching manager method with the stored level and position, and sets a title
        // such as the level's ID followed by " - All Time".
        m_pScreenType.GlobalResultsRequest += (int iPosition) => 
        {
            if (!m_bRequestActive)
            {
                StartLeaderboardRequest();
                Singleton<LeaderboardManager>.Instance.ShowGlobal(m_iLevel, iPosition);
                SetTitleTextRequest(GetLeaderboardTitleAtLevel(m_iLevel) + " - All Time");
            }
        };
        m_pScreenType.FriendsResultsRequest += (int iPosition) => 
        {
            if (!m_bRequestActive)
            {
                StartLeaderboardRequest();
                Singleton<LeaderboardManager>.Instance.ShowFriends(m_iLevel, iPosition);
                SetTitleTextRequest(GetLeaderboardTitleAtLevel(m_iLevel) + " - Friends");
            }
        };
        m_pScreenType.MyScoreResultsRequest += (int iPosition) => 
        {
            if (!m_bRequestActive)
            {
                StartLeaderboardRequest();
                Singleton<LeaderboardManager>.Instance.ShowPlayer(m_iLevel, iPosition);
                SetTitleTextRequest(GetLeaderboardTitleAtLevel(m_iLevel) + " - My Score");
            }
        };
        // Refresh runs only after all three handlers are attached, so any request it raises
        // reaches them.
        m_pScreenType.Refresh();
    }

    private void StartLeaderboardRequest()
    {
        ClearLeaderboardRequest();
        ShowLoadingIcon();
        m_bRequestActive = true;
    }
    
    public override void NextScoresPressed()
    {
        if (!m_bRequestActive)
        {
            m_pScreenType.NextScoresPressed();
        }
    }

    public override void PreviousScoresPressed()
    {
        if (!m_bRequestActive)
        {
            m_pScreenType.PreviousScoresPressed();
        }
    }

    public override void AllTimeScoreClicked()
    {
        SetScreenType(new GlobalLeaderboardScreenType(m_pLeaderboard));
    }

    public override void FriendsScoreClicked()
    {
        SetScreenType(new FriendsLeaderboardScreenType(m_pLeaderboard));
    }

    public override void MyScoreClicked()
    {
        SetScreenType(new MyScoreLeaderboardScreenType(m_pLeaderboard));
    }

    /// <summary>
    /// Returns the strID of the first SteamIDs entry whose iLevel matches, or an empty string when
    /// none does, which leaves the title as just the suffix.
    /// </summary>
    private string GetLeaderboardTitleAtLevel(int iLevel)
    {
        foreach (LeaderboardIDs.LeaderboardLevel l in LeaderboardIDs.SteamIDs)
        {
            if (l.iLevel == iLevel)
            {
                return l.strID;
            }
        }

        return string.Empty;
    }
}
