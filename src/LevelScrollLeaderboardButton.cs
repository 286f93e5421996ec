/*
 * Base for a level scroll's leaderboard button, exposing a click callback.
 */
using System;

public abstract class LevelScrollLeaderboardButton
{
    public Action OnClick = () => {};
}
