/*
 * Fake social platform: SignIn marks the first sign-in complete and fires OnSignIn at once, and
 * IsSignedIn is always true.
 */
using UnityEngine;
using UnityEngine.Events;

public class DummySocialFeatures : SocialFeatures
{
    public override void SignIn()
    {
		Singleton<TemporaryData>.Instance.FirstSignInComplete();
        OnSignIn.Invoke();
    }

    public override bool IsSignedIn()
    {
        return true;
    }
}
