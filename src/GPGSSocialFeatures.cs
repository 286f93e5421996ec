/*
 * Signs in through Google Play Games: SignIn builds a default client configuration, initialises
 * and activates the platform, then authenticates the local user, raising OnSignIn only when
 * authentication succeeds.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.Events;

public class GPGSSocialFeatures : SocialFeatures
{
    public override void SignIn()
    {
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().Build();
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.Activate();

        AttemptSignIn();
    }

    void AttemptSignIn()
    {
        Social.localUser.Authenticate(succ =>
        {
            if (succ)
                OnSignIn.Invoke();
        });
    }
}
