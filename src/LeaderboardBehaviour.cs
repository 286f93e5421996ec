/*
 * Abstract base for one state of a leaderboard screen. It owns the loading icon found under the
 * given leaderboard transform and exposes UI requests as delegates for the owner to hook up, while
 * subclasses supply Init, Update, OnDestroy and any button handlers.
 */
using UnityEngine;

public abstract class LeaderboardBehaviour
{
    /// <summary>
    /// Each delegate starts as an empty handler, so subclasses can invoke it before anyone
    /// subscribes without a null check.
    /// </summary>
    public System.Action                        OnComplete              = delegate() { };
    public System.Action                        ClearLeaderboardRequest = delegate() { };
    public System.Action<LeaderboardResult>     AddToLeaderboardRequest = delegate(LeaderboardResult a){ };
    public System.Action                        ShowNoScoresUIRequest = delegate() { };
    public System.Action<string>                SetTitleTextRequest = delegate(string a){ };
    private GameObject                          m_pLoadingIcon;
    
    public LeaderboardBehaviour(Transform pLeaderboard)
    {
        // The child must exist at this path, because reading gameObject from a null result throws
        // and the constructor fails.
        m_pLoadingIcon = pLeaderboard.FindChild("Mask/LoadingIcon").gameObject;
    }

    protected void ShowLoadingIcon()
    {
        m_pLoadingIcon.SetActive(true);
    }

    protected void HideLoadingIcon()
    {
        m_pLoadingIcon.SetActive(false);
    }

    public abstract void Init();

    public virtual void NextScoresPressed() { }
    public virtual void PreviousScoresPressed() { }
    public virtual void AllTimeScoreClicked(){}
    public virtual void FriendsScoreClicked(){}
    public virtual void MyScoreClicked(){}

    public abstract void Update();
    public abstract void OnDestroy();
}
