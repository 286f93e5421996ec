using UnityEngine;

/// <summary>
/// Mobile variant: sound, load, achievement posts and the back button, in sibling order.
/// </summary>
public class MobileSignPostEnabler : MainMenuSettingsSignPostEnabler
{
    public MobileSignPostEnabler(Transform pSignPostContainer)
        : base(pSignPostContainer)
    {
    }

    public override void Enable()
    {
        GameObject gameObject = m_pSignPostContainer.FindChild("SoundPost").gameObject;
        gameObject.SetActive(value: true);
        GameObject gameObject2 = m_pSignPostContainer.FindChild("LoadPost").gameObject;
        gameObject2.SetActive(value: true);
        GameObject gameObject3 = m_pSignPostContainer.FindChild("AchievementPost").gameObject;
        gameObject3.SetActive(value: true);
        GameObject gameObject4 = m_pSignPostContainer.FindChild("BackButton").gameObject;
        gameObject4.SetActive(value: true);
        // Must run after the SetActive calls because linking only sees active posts.
        LinkPosts();
    }
}
