/*
 * Returns the visible button when LeaderboardIDs has an entry for the level, otherwise the variant
 * that wires nothing.
 */
using UnityEngine;

public class LevelScrollLeaderboardButtonResourceLocator
{
    public static LevelScrollLeaderboardButton GetButton(Transform pScroll, int iLevel)
    {
        if(LeaderboardIDs.LeaderboardExistsAtLevel(LeaderboardIDs.GetIDs(),iLevel))
        {
            return new LevelScrollLeaderboardButtonOn(pScroll);
        }

        return new LevelScrollLeaderboardButtonOff();
    }
}
