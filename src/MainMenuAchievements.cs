using UnityEngine;

/// <summary>
/// Listens for sign-in only while a sign-in started by a click is pending, so its success opens
/// the achievements.
/// </summary>
public class MainMenuAchievements
{
    private GameCenterSocialFeatures m_pSocial;

    public MainMenuAchievements()
    {
        m_pSocial = (GameCenterSocialFeatures)GameObject.Find("Persist").GetComponent<SocialFeatures>();
    }

    public void OnIconClicked()
    {
        // Unhooks first, so a later sign-in started elsewhere does not call back into this method.
        RemoveListeners();

        if (Social.localUser.authenticated)
        {
            Social.ShowAchievementsUI();
        }
        else
        {
            m_pSocial.OnSignIn += OnIconClicked;
            m_pSocial.OnSignInFailed += RemoveListeners;
            m_pSocial.SignIn();
        }
    }

    private void RemoveListeners()
    {
        m_pSocial.OnSignIn -= OnIconClicked;
        m_pSocial.OnSignInFailed -= RemoveListeners;
    }
}
