/*
 * Adds a Google Play Games social component to the given persistent object.
 */
using UnityEngine;

public class SocialResourceLocator
{
    public static void CreateSocialFeatures(GameObject pPersist)
    {
        pPersist.AddComponent<GPGSSocialFeatures>();
    }
}
