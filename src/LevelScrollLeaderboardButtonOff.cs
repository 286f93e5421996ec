/*
 * Leaderboard button variant that wires no UI control to OnClick.
 */
using UnityEngine;

public class LevelScrollLeaderboardButtonOff : LevelScrollLeaderboardButton
{
    public LevelScrollLeaderboardButtonOff()
    {
    }
}
