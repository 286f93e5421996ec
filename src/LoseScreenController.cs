using UnityEngine;

/// <summary>
/// Lose screen: plays the fail sound and animation, ends play, and offers a restart or a return to
/// level select.
/// </summary>
public class LoseScreenController : MonoBehaviour
{
    private Animator m_pAnimator;
    private UIAnimationController m_pUIAnimation;
    private bool m_bShowing;

    private LoseScreenNavigation m_pNavigation;

    private void Awake()
    {
        m_pAnimator = GetComponent<Animator>();
        GameObject UI = GameObject.Find("UI");
        m_pUIAnimation = UI.GetComponent<UIAnimationController>();
        m_pNavigation = LoseScreenResourceLocator.GetNavigation(this, transform);
    }

    private void Update()
    {
        m_pNavigation.Update(Time.deltaTime);
    }

    public void ShowLoseScreen()
    {
        // Guards against playing the sound and sending GameOver a second time.
        if (m_bShowing)
            return;

        SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.LEVEL_FAIL);
        m_pUIAnimation.HideUIAnim();
        m_pAnimator.Play("CastleInvadedAnimIn");
        m_bShowing = true;

        // Objects without a GameOver method are ignored.
        foreach (GameObject pGameObject in FindObjectsOfType<GameObject>())
        {
            pGameObject.SendMessage("GameOver", SendMessageOptions.DontRequireReceiver);
        }
    }

    public void RestartGame()
    {
        Singleton<GameTracker>.Instance.SendEvent("LevelRestart", null);
        HelperFuncs.ReloadLevel();
    }

    public void ContinueClicked()
    {
        LoadingScreen.StaticSceneLoad("LevelSelect");
    }
}
