/*
 * Controls a level scroll popup: Start freezes the level-select ScrollView and hooks the level's
 * leaderboard button, and CloseScroll unfreezes it, blocks input, plays "ScrollClose" and marks
 * the scroll as closing. AnimationComplete then raises OnScrollClosed, for user closes only, and
 * destroys the object. Play and leaderboard clicks are forwarded through PlayClicked and
 * LeaderboardClicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollController : MonoBehaviour
{
    public System.Action PlayClicked = delegate
    {
    };

    public System.Action LeaderboardClicked = delegate
    {
    };

    public System.Action OnScrollClosing = delegate
    {
    };

    public System.Action OnScrollClosed = delegate
    {
    };

    private bool m_bUserClosed;

    private bool m_bScrollClosing;

    private ScrollRect m_pScrollView;

    private CanvasGroup m_pUIBlocker;

    private int m_iLevelID;

    private void Start()
    {
        m_pScrollView = GameObject.Find("ScrollView").GetComponent<ScrollRect>();
        m_pScrollView.enabled = false;
        m_pUIBlocker = GetComponent<CanvasGroup>();
        // Reads m_iLevelID here, so SetLevel must run before Start for the leaderboard button to
        // get the level.
        LevelScrollLeaderboardButton button = LevelScrollLeaderboardButtonResourceLocator.GetButton(base.transform, m_iLevelID);
        button.OnClick += delegate
        {
            LeaderboardClicked();
        };
    }

    public void SetLevel(int iLevel)
    {
        m_iLevelID = iLevel;
    }

    public void AnimationComplete()
    {
        if (m_bUserClosed)
        {
            OnScrollClosed();
        }
        Object.Destroy(base.gameObject);
    }

    /// <summary>
    /// With bUserClosed false, neither OnScrollClosing nor, later, OnScrollClosed is raised, though
    /// the tracking event is still sent.
    /// </summary>
    public void CloseScroll(bool bUserClosed = true)
    {
        m_pScrollView.enabled = true;
        EnableInteraction(bInteractive: false);
        m_bUserClosed = bUserClosed;
        if (m_bUserClosed)
        {
            OnScrollClosing();
        }
        GetComponent<Animator>().Play("ScrollClose");
        m_bScrollClosing = true;
        Singleton<GameTracker>.Instance.SendEvent("LevelSelectScrollClosed");
    }

    public void PlayLevelButtonClicked()
    {
        SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.PLAY_LEVEL);
        Singleton<GameTracker>.Instance.SendEvent("LoadingLevel");
        PlayClicked();
    }

    /// <summary>
    /// Becomes false as soon as CloseScroll starts and is not reset; the object is destroyed
    /// afterwards.
    /// </summary>
    public bool IsActive()
    {
        return !m_bScrollClosing;
    }

    protected void EnableInteraction(bool bInteractive)
    {
        m_pUIBlocker.blocksRaycasts = bInteractive;
        m_pUIBlocker.interactable = bInteractive;
    }
}
