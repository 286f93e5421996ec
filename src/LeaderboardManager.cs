/*
 * Owns the single platform leaderboard controller, starts its initialisation and tracks whether it
 * is loading, loaded or failed. Show requests pass straight to the controller. Pages it downloads
 * come back through OnResultsReceived. Score submissions wait in a coroutine until loading has
 * succeeded.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// One row of a downloaded page: the rank, the raw score, the display name, and whether the row
/// belongs to the local player.
/// </summary>
public class LeaderboardResult
{
    public LeaderboardResult(int iPosition, int iScore, string strPlayer, bool bIsPlayer)
    {
        this.iPosition = iPosition;
        this.iScore = iScore;
        this.strPlayer = strPlayer;
        this.bIsPlayer = bIsPlayer;
    }
    public int       iPosition;
    public int       iScore;
    public string    strPlayer;
    public bool      bIsPlayer;
    
}

public class LeaderboardManager : Singleton<LeaderboardManager> 
{ 
    private LeaderboardController m_pPlatformLeaderboards;
    private enum State { Loading, Loaded, Failed };
    private State m_eLoadState;
    /// <summary>
    /// Starts as a no-op so results can be forwarded before any screen subscribes.
    /// </summary>
    public Action<List<LeaderboardResult>> OnResultsReceived = a => { };

    public LeaderboardManager()
    {
        m_eLoadState = State.Loading;
        m_pPlatformLeaderboards = LeaderboardsResourceLocator.GetLeaderboards();
        // Handlers are attached before Initialise so a controller that reports back straight away
        // is still heard.
        m_pPlatformLeaderboards.InitialiseComplete += () => { InitSucceeded(); };
        m_pPlatformLeaderboards.InitialiseFailed += () => { InitFailed(); };
        m_pPlatformLeaderboards.ResultsReceived += (results) => { OnResultsReceived(results); };
        m_pPlatformLeaderboards.Initialise();
    }

    public void ReInitialise()
    {
        // m_eLoadState is not reset here; it changes only when the controller reports success or
        // failure again.
        m_pPlatformLeaderboards.Initialise();
    }

    public void ShowGlobal(int iLevel, int iPosition)
    {
        m_pPlatformLeaderboards.ShowGlobal(iLevel, iPosition);
    }

    public void ShowPlayer(int iLevel, int iPosition)
    {
        m_pPlatformLeaderboards.ShowPlayer(iLevel, iPosition);
    }

    public void ShowFriends(int iLevel, int iPosition)
    {
        m_pPlatformLeaderboards.ShowFriends(iLevel, iPosition);
    }

    public void SetScore(int iScore, int iLevel)
    {
        CoroutineRunner.Execute(SetScoreAfterInit(iScore, iLevel));
    }

    /// <summary>
    /// Polls once per frame until loading has succeeded. After a failure it keeps polling and
    /// submits only if a later ReInitialise succeeds.
    /// </summary>
    private IEnumerator SetScoreAfterInit(int iScore, int iLevel)
    {
        while(!IsLoaded())
        {
            yield return new WaitForEndOfFrame();
        }

        m_pPlatformLeaderboards.SetScore(iScore, iLevel);
    }

    private void InitFailed()
    {
        m_eLoadState = State.Failed;
    }

    private void InitSucceeded()
    {
        m_eLoadState = State.Loaded;
    }

    public bool IsInFailedState()
    {
        return m_eLoadState == State.Failed;
    }

    public bool IsLoaded()
    {
        return m_eLoadState == State.Loaded;
    }
}
