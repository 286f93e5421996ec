/*
 * Switches on the sound, load, achievement and back posts, then links all active posts for
 * left/right navigation. SignPostEnablerResourceLocator hands out this enabler.
 */
using UnityEngine;

public class MobileSignPostEnabler : MainMenuSettingsSignPostEnabler
{
    public MobileSignPostEnabler(Transform pSignPostContainer)
        : base(pSignPostContainer)
    {
    }

    public override void Enable()
    {
        m_pSignPostContainer.FindChild("SoundPost").gameObject.SetActive(true);
        m_pSignPostContainer.FindChild("LoadPost").gameObject.SetActive(true);
        m_pSignPostContainer.FindChild("AchievementPost").gameObject.SetActive(true);
        m_pSignPostContainer.FindChild("BackButton").gameObject.SetActive(true);
        LinkPosts();
    }
}
