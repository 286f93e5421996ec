/*
 * On a key press, continues only when a user is signed in and the first sign-in is done. Otherwise
 * it starts a visible sign-in, and on success it runs the user-changed action instead of
 * continuing.
 */
using UnityEngine;

class RequireUserAndRecreateSplashContinueBehaviour : SplashContinueBehaviour
{
    SocialFeatures m_pSocial;

    public RequireUserAndRecreateSplashContinueBehaviour()
    {
        m_pSocial = GameObject.Find("Persist").GetComponent<SocialFeatures>();
    }

    public override void Update()
    {
        if (Input.anyKeyDown)
        {
            if (m_pSocial.IsSignedIn() && Singleton<TemporaryData>.Instance.IsFirstSignInComplete())
            {
                TriggerContinue();
            }
            else
            {
                // Listeners are removed on both success and failure, so each sign-in attempt
                // reaches at most one of the handlers.
                m_pSocial.OnSignIn += SignInComplete;
                m_pSocial.OnSignInFailed += RemoveListeners;
                m_pSocial.ForceNonSilentSignIn();
            }
        }
    }

    void RemoveListeners()
    {
        m_pSocial.OnSignIn -= SignInComplete;
        m_pSocial.OnSignInFailed -= RemoveListeners;
    }

    void SignInComplete()
    {
        RemoveListeners();

        XboxOneUserChangedAction pAct = new XboxOneUserChangedAction();
        pAct.Execute();
    }
}
