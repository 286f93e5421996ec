/*
 * Always returns the mobile enabler, which adds the achievement post.
 */
using UnityEngine;

public class SignPostEnablerResourceLocator
{
    public static MainMenuSettingsSignPostEnabler GetPostEnabler(Transform pSignPostContainer)
    {
        return new MobileSignPostEnabler(pSignPostContainer);
    }
}
