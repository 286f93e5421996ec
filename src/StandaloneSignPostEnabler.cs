using UnityEngine;

/// <summary>
/// Desktop variant: adds a resolution picker between the load post and the back button.
/// </summary>
public class StandaloneSignPostEnabler : MainMenuSettingsSignPostEnabler
{
    public StandaloneSignPostEnabler(Transform pSignPostContainer)
        : base(pSignPostContainer)
    {
    }

    public override void Enable()
    {
        GameObject gameObject = m_pSignPostContainer.FindChild("SoundPost").gameObject;
        gameObject.SetActive(value: true);
        GameObject gameObject2 = m_pSignPostContainer.FindChild("LoadPost").gameObject;
        gameObject2.SetActive(value: true);
        GameObject gameObject3 = m_pSignPostContainer.FindChild("ResolutionPicker").gameObject;
        gameObject3.SetActive(value: true);
        GameObject gameObject4 = m_pSignPostContainer.FindChild("BackButton").gameObject;
        gameObject4.SetActive(value: true);
        // Runs after activation so the resolution picker is included in the navigation chain.
        LinkPosts();
    }
}
