using UnityEngine;

/// <summary>
/// Listens for sign-in from construction, so a sign-in completing elsewhere also triggers
/// OnIconClicked once.
/// </summary>
public class MainMenuAchievements
{
    private GameCenterSocialFeatures m_pSocial;

    public MainMenuAchievements()
    {
        m_pSocial = (GameCenterSocialFeatures)GameObject.Find("Persist").GetComponent<SocialFeatures>();

        m_pSocial.OnSignIn += OnIconClicked;
        m_pSocial.OnSignInFailed += RemoveListeners;
    }

    public void OnIconClicked()
    {
        // Unhooks first, so a later sign-in started here does not call back into this method.
        RemoveListeners();

        if (Social.localUser.authenticated)
        {
            Social.ShowAchievementsUI();
        }
        else
        {
            m_pSocial.SignIn();
        }
    }

    private void RemoveListeners()
    {
        m_pSocial.OnSignIn -= OnIconClicked;
        m_pSocial.OnSignInFailed -= RemoveListeners;
    }
}
