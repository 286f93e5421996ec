/*
 * Base for opening one level's leaderboard, with a close callback.
 */
using System;

public abstract class LeaderboardScroll
{
    public Action OnLeaderboardClosed = () => {};
    public abstract void Create(int iLevelID);
    public abstract bool RequiresShopButtonHide();
}
