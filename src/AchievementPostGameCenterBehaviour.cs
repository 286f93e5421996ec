/*
 * Opens the Game Center achievements UI, signing the user in first when needed. If no user is
 * signed in, it subscribes to the sign-in events of the Persist object's SocialFeatures, which
 * must be a GameCenterSocialFeatures or the cast throws, and starts sign-in. Success unhooks and
 * retries OnClick; failure or teardown only unhooks.
 */
using UnityEngine;

public class AchievementPostGameCenterBehaviour : AchievementPostBehaviour
{
    private GameCenterSocialFeatures m_pSocial;

    public AchievementPostGameCenterBehaviour()
    {
        m_pSocial = (GameCenterSocialFeatures)GameObject.Find("Persist").GetComponent<SocialFeatures>();        
    }

    public override void OnClick()
    {
        if (Social.localUser.authenticated)
        {
            Social.ShowAchievementsUI();
        }
        else
        {
            m_pSocial.OnSignIn += OnSignInComplete;
            m_pSocial.OnSignInFailed += OnSignInFailed;

            m_pSocial.SignIn();
        }
    }

    private void OnSignInComplete()
    {
        RemoveListeners();
        OnClick();
    }

    private void OnSignInFailed()
    {
        RemoveListeners();
    }

    public override void OnDestroy()
    {
        RemoveListeners();
    }

    private void RemoveListeners()
    {
        m_pSocial.OnSignIn -= OnSignInComplete;
        m_pSocial.OnSignInFailed -= OnSignInFailed;
    }
}
