/*
 * Leaderboard screen state shown while the backend loads. The icon is shown from construction and
 * Init retries a manager in the failed state. Each Update after the manager reports loaded hides
 * the icon and raises OnComplete.
 */
using UnityEngine;

public class LeaderboardWaitForSetupBehaviour : LeaderboardBehaviour
{
    public LeaderboardWaitForSetupBehaviour(Transform pLeaderboard) : base(pLeaderboard)
    {
        ShowLoadingIcon();
    }

    public override void Init()
    {
        SetTitleTextRequest("Loading...");

        if (Singleton<LeaderboardManager>.Instance.IsInFailedState())
        {
            Singleton<LeaderboardManager>.Instance.ReInitialise();
        }
    }

    public override void Update()
    {
        if (Singleton<LeaderboardManager>.Instance.IsLoaded())
        {
            HideLoadingIcon();
            OnComplete();
        }
    }

    public override void OnDestroy()
    {
        
    }
}
