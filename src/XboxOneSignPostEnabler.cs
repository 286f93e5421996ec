using UnityEngine;

/// <summary>
/// Console variant with a switch-user post added alongside sound, load and back.
/// </summary>
public class XboxOneSignPostEnabler : MainMenuSettingsSignPostEnabler
{
    public XboxOneSignPostEnabler(Transform pSignPostContainer)
        : base(pSignPostContainer)
    {
    }

    public override void Enable()
    {
        GameObject gameObject = m_pSignPostContainer.FindChild("SoundPost").gameObject;
        gameObject.SetActive(value: true);
        GameObject gameObject2 = m_pSignPostContainer.FindChild("LoadPost").gameObject;
        gameObject2.SetActive(value: true);
        GameObject gameObject3 = m_pSignPostContainer.FindChild("SwitchUserPost").gameObject;
        gameObject3.SetActive(value: true);
        GameObject gameObject4 = m_pSignPostContainer.FindChild("BackButton").gameObject;
        gameObject4.SetActive(value: true);
        // Activation must come first; LinkPosts counts only active children.
        LinkPosts();
    }
}
