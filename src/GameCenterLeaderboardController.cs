/*
 * Reports per-level scores through Unity's Social API after scaling them down; initialisation
 * completes at once and the Show methods are empty.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class GameCenterLeaderboardController : LeaderboardController {

	public override void Initialise()
	{
		InitialiseComplete();
	}
	
	public override void SetScore(int iScore, int iLevel)
	{
		string strLeaderboardID = LeaderboardIDs.GetLeaderboardIDFromLevel(LeaderboardIDs.GetIDs(), iLevel);

        // Integer division truncates, so a score of 1234 is reported as 123 and a score of 9 as 0.
        int iNewValue = iScore / 10; 

        Social.ReportScore(iNewValue, strLeaderboardID, null);
    }
	
	public override void ShowFriends(int iLevel, int iPosition)
	{
	}
	
	public override void ShowGlobal(int iLevel, int iPosition)
	{
	}
	
	public override void ShowPlayer(int iLevel, int iPosition)
	{
	}
}
