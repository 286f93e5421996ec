/*
 * Opens the Google Play Games achievements UI, signing the user in first when needed. If no user
 * is signed in, it subscribes to the sign-in events of the Persist object's SocialFeatures, which
 * must be a GPGSSocialFeatures or the cast throws, and starts sign-in. On success it unhooks and
 * calls OnClick again so the UI opens; failure or teardown only unhooks.
 */
using UnityEngine;
using GooglePlayGames;

public class AchievementPostGPGSBehaviour : AchievementPostBehaviour
{
    private GPGSSocialFeatures m_pSocial;

    public AchievementPostGPGSBehaviour()
    {
        m_pSocial = (GPGSSocialFeatures)GameObject.Find("Persist").GetComponent<SocialFeatures>();        
    }

    public override void OnClick()
    {
        if (Social.localUser.authenticated)
        {
            PlayGamesPlatform.Instance.ShowAchievementsUI();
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
