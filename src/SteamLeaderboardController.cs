/*
 * Implements the leaderboard controller on Steamworks. Initialise starts a coroutine that looks up
 * each SteamIDs name in turn and collects the found handles in table order. It reports
 * InitialiseComplete after the last lookup, or InitialiseFailed when a lookup errors. A single
 * m_bActiveRequest flag makes the lookups run one at a time, and it also makes score downloads
 * drop new requests while one is pending. Downloaded entries become LeaderboardResult lists passed
 * on through ResultsReceived, and score uploads keep each player's best result.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms;
using Steamworks;
using System.Collections.Generic;


public class SteamLeaderboardController : LeaderboardController
{
    /// <summary>
    /// Kept so FailInit can stop the lookup loop from inside a Steam callback.
    /// </summary>
    private Coroutine m_pFetchLeaderboardCoroutine;
    private List<SteamLeaderboard_t> m_pLeaderboards;

    /// <summary>
    /// Set when an async Steam call is issued and cleared in its callback; lookups and score
    /// downloads share it.
    /// </summary>
    private bool m_bActiveRequest;
    private CallResult<LeaderboardScoresDownloaded_t> m_pLeaderboardScoreCallback;
    private CallResult<LeaderboardFindResult_t> m_pLeaderboardSearchCallback;

    public override void Initialise()
    {
        m_pFetchLeaderboardCoroutine = CoroutineRunner.Execute(FetchLeaderboards());
    }

    private IEnumerator FetchLeaderboards()
    {
        m_pLeaderboards = new List<SteamLeaderboard_t>();
        foreach (LeaderboardIDs.LeaderboardLevel pLeaderboard in LeaderboardIDs.SteamIDs)
        {
            // Lookups run one after another, so handles enter m_pLeaderboards in the same order as
            // SteamIDs, which GetLeaderboardIndexFromLevel depends on.
            while (m_bActiveRequest)//wait for any current requests to finish
            {
                yield return new WaitForEndOfFrame();
            }

            m_pLeaderboardSearchCallback = CallResult<LeaderboardFindResult_t>.Create(OnLeaderboardFetchComplete);
            SteamAPICall_t leaderboardCall = SteamUserStats.FindLeaderboard(pLeaderboard.strID);
            // The field holds the CallResult so it stays alive until the lookup completes.
            m_pLeaderboardSearchCallback.Set(leaderboardCall);

            m_bActiveRequest = true;
        }

        // Waits for the last lookup's callback before reporting success.
        while (m_bActiveRequest)
        {
            yield return new WaitForEndOfFrame();
        }

        InitialiseComplete();
    }

    private void OnLeaderboardFetchComplete(LeaderboardFindResult_t pCallback, bool bFileIOFailure)
    {
        if(bFileIOFailure)
        {
            FailInit("Error: File IO failure when fetching leaderboard");
        }

        // m_bLeaderboardFound is a byte flag; any non-zero value means the name matched and the
        // handle is usable.
        if (pCallback.m_bLeaderboardFound != 0)
        {
            m_pLeaderboards.Add(pCallback.m_hSteamLeaderboard);
        }
        else
        {
            FailInit("Error: Received null leaderboard");
        }

        // Cleared in every outcome so the waiting coroutine can move on to the next name.
        m_bActiveRequest = false;
    }

    private void FailInit(string strError)
    {
        Debug.Log(strError);
        // Stopping the coroutine keeps InitialiseComplete from firing after a failed lookup.
        if(m_pFetchLeaderboardCoroutine != null)
        {
            CoroutineRunner.Stop(m_pFetchLeaderboardCoroutine);
        }
        InitialiseFailed();
    }

    public override void ShowGlobal(int iLevel, int iPosition)
    {
        ShowLeaderboardAtLevelWithRequestType(iLevel, ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobal, iPosition);
    }

    public override void ShowPlayer(int iLevel, int iPosition)
    {
        ShowLeaderboardAtLevelWithRequestType(iLevel, ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobalAroundUser, iPosition);
    }

    public override void ShowFriends(int iLevel, int iPosition)
    {
        ShowLeaderboardAtLevelWithRequestType(iLevel, ELeaderboardDataRequest.k_ELeaderboardDataRequestFriends, iPosition);
    }

    private void ShowLeaderboardAtLevelWithRequestType(int iLevel, ELeaderboardDataRequest eRequestType, int iPosition)
    {
        // While a lookup or download is pending, the request is dropped rather than queued, and no
        // ResultsReceived follows for it.
        if(m_bActiveRequest)
        {
            return;
        }

        int iLeaderboardIndex = GetLeaderboardIndexFromLevel(iLevel);

        // Covers a level whose handle was never collected, for example when initialisation stopped
        // after an earlier failure.
        if(m_pLeaderboards.Count <= iLeaderboardIndex)
        {
            Debug.Log("Error: Leaderboard null. Cannot fetch scores.");
            return;
        }
        // Steam ranges are inclusive: offset 0 asks for entries 1 to 10 and offset 10 for entries
        // 11 to 20, matching SCORES_PER_PAGE. For the around-user request the same range counts
        // from the player.
        SteamAPICall_t leaderboardEntries = SteamUserStats.DownloadLeaderboardEntries(m_pLeaderboards[iLeaderboardIndex], eRequestType, iPosition + 1, iPosition + 10);
        m_pLeaderboardScoreCallback = CallResult<LeaderboardScoresDownloaded_t>.Create(OnScoreDownloaded);
        m_pLeaderboardScoreCallback.Set(leaderboardEntries);

        m_bActiveRequest = true;
    }

    private void OnScoreDownloaded(LeaderboardScoresDownloaded_t pCallback, bool bFileIOFailure)
    {
        if(bFileIOFailure)
        {
            Debug.Log("Error: Unable to download scores. IO Failure");
        }

        List<LeaderboardResult> results = new List<LeaderboardResult>();
        // The count can be below ten, on the last page or with few friends, which the screen types
        // read as having no next page.
        for (int i = 0; i < pCallback.m_cEntryCount; ++i)
        {
            LeaderboardEntry_t pLeaderboardEntry = new LeaderboardEntry_t();
            // No extra detail values are requested (null, 0); only rank, score and user are read.
            SteamUserStats.GetDownloadedLeaderboardEntry(pCallback.m_hSteamLeaderboardEntries, i, out pLeaderboardEntry, null, 0);

            bool bIsPlayer = false;
            if (pLeaderboardEntry.m_steamIDUser == SteamUser.GetSteamID())
            {
                bIsPlayer = true;
            }

            // Rank is the entry's global rank for every request type, so friend pages show global
            // positions.
            LeaderboardResult result = new LeaderboardResult(pLeaderboardEntry.m_nGlobalRank, pLeaderboardEntry.m_nScore, SteamFriends.GetFriendPersonaName(pLeaderboardEntry.m_steamIDUser), bIsPlayer);
            results.Add(result);
        }

        ResultsReceived(results);
        m_bActiveRequest = false;
    }

    private int GetLeaderboardIndexFromLevel(int iLevel)
    {
        for (int i = 0; i < LeaderboardIDs.SteamIDs.Length; ++i)
        {
            if (iLevel == LeaderboardIDs.SteamIDs[i].iLevel)
            {
                return i;
            }
        }

        // A level without a Steam leaderboard maps to index 0, which is the level 4 board.
        return 0;
    }

    public override void SetScore(int iScore, int iLevel)
    {
        int iLeaderboardIndex = GetLeaderboardIndexFromLevel(iLevel);

        if(m_pLeaderboards.Count <= iLeaderboardIndex)
        {
            Debug.Log("Error: Leaderboard null. Cannot fetch scores.");
            return;
        }

        CallResult<LeaderboardScoreUploaded_t> mScoreUploadedCallback = CallResult<LeaderboardScoreUploaded_t>.Create(ScoreUploaded);
        // KeepBest leaves the player's stored score in place when it is already better by the
        // leaderboard's own sort order.
        SteamAPICall_t pScoreUploadedCallback = SteamUserStats.UploadLeaderboardScore(m_pLeaderboards[iLeaderboardIndex], ELeaderboardUploadScoreMethod.k_ELeaderboardUploadScoreMethodKeepBest, iScore, null, 0);
        mScoreUploadedCallback.Set(pScoreUploadedCallback);
    }

    private void ScoreUploaded(LeaderboardScoreUploaded_t pCallback, bool bFileIOFailure)
    {
        if(bFileIOFailure)
        {
            Debug.Log("Error: Unable to upload score. IO Failure");
        }
    }

}
