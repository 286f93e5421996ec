/*
 * Switches on the sound, load, switch-user and back posts, then LinkPosts links every active child
 * in hierarchy order; the order of these activations does not change the links.
 */
using UnityEngine;

public class XboxOneSignPostEnabler : MainMenuSettingsSignPostEnabler
{
    public XboxOneSignPostEnabler(Transform pSignPostContainer)
        : base(pSignPostContainer)
    {
    }

    public override void Enable()
    {
        m_pSignPostContainer.FindChild("SoundPost").gameObject.SetActive(true);
        m_pSignPostContainer.FindChild("LoadPost").gameObject.SetActive(true);
        m_pSignPostContainer.FindChild("SwitchUserPost").gameObject.SetActive(true);
        m_pSignPostContainer.FindChild("BackButton").gameObject.SetActive(true);
        LinkPosts();
    }
}
