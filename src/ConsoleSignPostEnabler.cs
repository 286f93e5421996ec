using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Console variant: the sound and load posts plus the back button.
/// </summary>
public class ConsoleSignPostEnabler : MainMenuSettingsSignPostEnabler
{
    public ConsoleSignPostEnabler(Transform pSignPostContainer)
        : base(pSignPostContainer)
    {
    }

    public override void Enable()
    {
        GameObject gameObject = m_pSignPostContainer.FindChild("SoundPost").gameObject;
        gameObject.SetActive(value: true);
        GameObject gameObject2 = m_pSignPostContainer.FindChild("LoadPost").gameObject;
        gameObject2.SetActive(value: true);
        GameObject gameObject3 = m_pSignPostContainer.FindChild("BackButton").gameObject;
        gameObject3.SetActive(value: true);
        // Linking must follow activation because LinkPosts only counts active children.
        LinkPosts();
    }
}
