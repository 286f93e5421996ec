/*
 * Turns on the sound, load and back posts in the sign-post container, then LinkPosts chains every
 * active post into explicit left/right navigation.
 */
using UnityEngine;
using UnityEngine.UI;

public class ConsoleSignPostEnabler : MainMenuSettingsSignPostEnabler
{
    public ConsoleSignPostEnabler(Transform pSignPostContainer)
        : base(pSignPostContainer)
    {
    }

    public override void Enable()
    {
        m_pSignPostContainer.FindChild("SoundPost").gameObject.SetActive(true);
        m_pSignPostContainer.FindChild("LoadPost").gameObject.SetActive(true);
        m_pSignPostContainer.FindChild("BackButton").gameObject.SetActive(true);
        LinkPosts();
    }
}
