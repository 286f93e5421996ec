/*
 * Abstract leaderboard backend: callers Initialise it and wait for InitialiseComplete or
 * InitialiseFailed. They then report scores per level or request global, friends or player pages,
 * whose entries come back through ResultsReceived.
 */
using System.Collections.Generic;

public abstract class LeaderboardController
{
    public System.Action InitialiseComplete = delegate () { };
    public System.Action InitialiseFailed = delegate () { };
    public System.Action<List<LeaderboardResult>> ResultsReceived = delegate (List<LeaderboardResult> a) { };

    public abstract void Initialise();

    public abstract void ShowGlobal(int iLevel, int iPosition);

    public abstract void ShowPlayer(int iLevel, int iPosition);

    public abstract void ShowFriends(int iLevel, int iPosition);

    public abstract void SetScore(int iScore, int iLevel);
}
