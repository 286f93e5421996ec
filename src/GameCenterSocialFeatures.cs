/*
 * Signs in through Game Center: first enables its default achievement-completion banner, then
 * authenticates the local user and raises OnSignIn on success or OnSignInFailed on failure.
 */
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine;
using UnityEngine.Events;

public class GameCenterSocialFeatures : SocialFeatures
{
    public override void SignIn()
    {
        GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);
        AttemptSignIn();
    }

    void AttemptSignIn()
    {
        Social.localUser.Authenticate(succ =>
        {
            if (succ)
                OnSignIn.Invoke();
            else
                OnSignInFailed.Invoke();
        });
    }

    public override void ResetAchievements()
    {
        // No callback is passed, so the outcome of the reset is not reported here.
        GameCenterPlatform.ResetAllAchievements(null);
    }
}
