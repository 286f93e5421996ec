/*
 * Switches on the sound, load, resolution-picker and back posts, then LinkPosts chains the active
 * ones left to right in hierarchy order, not in activation order.
 */
using UnityEngine;

public class StandaloneSignPostEnabler : MainMenuSettingsSignPostEnabler
{
    public StandaloneSignPostEnabler(Transform pSignPostContainer)
        : base(pSignPostContainer)
    {
    }

    public override void Enable()
    {
        m_pSignPostContainer.FindChild("SoundPost").gameObject.SetActive(true);
        m_pSignPostContainer.FindChild("LoadPost").gameObject.SetActive(true);
        m_pSignPostContainer.FindChild("ResolutionPicker").gameObject.SetActive(true);
        m_pSignPostContainer.FindChild("BackButton").gameObject.SetActive(true);
        LinkPosts();
    }
}
