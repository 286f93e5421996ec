/*
 * Full-screen loading style. Show plays the in animation and, once it ends, starts the player's
 * fire animation; only after that finishes does the progress arrow appear and start moving.
 * Progress values set the target for the arrow's right anchor. Update moves both anchors toward
 * their targets by a fixed step per frame and raises OnComplete once the right anchor passes 0.99.
 * Hide plays the out animation and hides the arrow when it ends.
 */
using UnityEngine;

public class LoadingScreenTypeFullScreen : LoadingScreenType
{
    private const float PROGRESS_START = 0.11f;
    private const float PROGRESS_END = 0.89f;

    /// <summary>
    /// Anchor units moved per frame, so a full sweep from 0 to 1 takes at least 20 frames.
    /// </summary>
    private const float ARROW_SPEED = 0.05f;

    private Animator m_pAnim;
    private IntroScreenAnimationListener m_pAnimListener;

    private PlayerAnimationsLoadingScreen m_pPlayerAnims;

    private RectTransform m_pArrowProgress;

    private Vector2 m_pMinAnchorTarget;
    private Vector2 m_pMaxAnchorTarget;

    /// <summary>
    /// Holds Update back until the fire animation has ended; nothing shown here resets it.
    /// </summary>
    private bool m_bPlayerFireFinished;

    public LoadingScreenTypeFullScreen(LoadingScreen pLoadingScreen)
    {
        m_pAnim = pLoadingScreen.GetComponent<Animator>();
        m_pAnimListener = pLoadingScreen.GetComponent<IntroScreenAnimationListener>();

        m_pPlayerAnims = pLoadingScreen.transform.FindChild("FullScreen/Mask/LoadingBar/PlayerContainer").GetComponent<PlayerAnimationsLoadingScreen>();
        m_pPlayerAnims.OnAnimationComplete += new System.Action(OnPlayerFireComplete);

        m_pArrowProgress = pLoadingScreen.transform.FindChild("FullScreen/Mask/LoadingBar/Progress/Arrow").GetComponent<RectTransform>();
    }

    private void ResetAnchors()
    {
        m_pMinAnchorTarget = new Vector2(0.0f, 0.5f);
        m_pMaxAnchorTarget = new Vector2(0.0f, 0.5f);
    }

    public override void Show()
    {
        m_pAnim.Play("LoadingScreenAnimIn");
        // Uses assignment rather than +=, so only the handler for the current phase stays on the
        // listener.
        m_pAnimListener.OnAnimationComplete = () => { AnimInComplete(); };
        // Sets both targets to the left edge; the arrow's actual anchors are not changed here.
        ResetAnchors();
    }

    private void AnimInComplete()
    {
        m_pPlayerAnims.StartAnimation();
        OnAnimationComplete();
    }

    public override void Hide()
    {
        m_pAnim.Play("LoadingScreenAnimOut");
        m_pAnimListener.OnAnimationComplete = () => { OnHideComplete(); };
    }

    private void OnHideComplete()
    {
        m_pArrowProgress.gameObject.SetActive(false);
        OnAnimationComplete();
    }

    private void OnPlayerFireComplete()
    {
        m_bPlayerFireFinished = true;
        m_pArrowProgress.gameObject.SetActive(true);
    }

    public override void Update()
    {
        if (!m_bPlayerFireFinished)
        {
            return;
        }

        // MoveTowards caps each step at ARROW_SPEED, so a jump in progress is shown gradually.
        m_pArrowProgress.anchorMin = Vector3.MoveTowards(m_pArrowProgress.anchorMin, m_pMinAnchorTarget, ARROW_SPEED);
        m_pArrowProgress.anchorMax = Vector3.MoveTowards(m_pArrowProgress.anchorMax, m_pMaxAnchorTarget, ARROW_SPEED);

        // The right anchor gets past 0.99 only after a progress above 0.99 has been received, such
        // as the final 1.0.
        if (m_pArrowProgress.anchorMax.x > 0.99f)
        {
            OnComplete();
        }
    }

    public override void OnProgress(float fProgress)
    {
        m_pMinAnchorTarget = new Vector2(0.0f, 0.5f);
        m_pMaxAnchorTarget = new Vector2(fProgress, 0.5f);
    }
}
