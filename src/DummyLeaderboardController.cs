/// <summary>
/// Leaderboard controller that does nothing: Initialise raises InitialiseComplete at once, and
/// score reporting and every Show request are empty, so no results ever arrive.
/// </summary>
class DummyLeaderboardController : LeaderboardController
{
    public override void Initialise()
    {
        InitialiseComplete();
    }

    public override void SetScore(int iScore, int iLevel)
    {    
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
