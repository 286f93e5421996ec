using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns on the signposts a platform needs and chains them left/right for controller navigation.
/// </summary>
public abstract class MainMenuSettingsSignPostEnabler
{
    protected Transform m_pSignPostContainer;

    public MainMenuSettingsSignPostEnabler(Transform pSignPostContainer)
    {
        m_pSignPostContainer = pSignPostContainer;
    }

    public abstract void Enable();

    /// <summary>
    /// Walks the active posts in sibling order and links each one to its neighbours. Needs at least
    /// two active posts; with fewer, a null post is dereferenced.
    /// </summary>
    protected void LinkPosts()
    {
        Button nthActivePost = GetNthActivePost(0);
        Button nthActivePost2 = GetNthActivePost(1);
        Button button = GetNthActivePost(2);
        Navigation navigation = default(Navigation);
        navigation.mode = Navigation.Mode.Explicit;
        navigation.selectOnRight = nthActivePost2;
        nthActivePost.GetComponent<Button>().navigation = navigation;
        // Index of the next post to fetch; the first three are already held.
        int num = 3;
        while (button != null)
        {
            // If the container is inactive, nothing advances and the loop runs until the post
            // index passes the active count, where GetNthActivePost returns null.
            if (m_pSignPostContainer.gameObject.activeSelf)
            {
                navigation = default(Navigation);
                navigation.mode = Navigation.Mode.Explicit;
                navigation.selectOnRight = button;
                navigation.selectOnLeft = nthActivePost;
                nthActivePost2.GetComponent<Button>().navigation = navigation;
                nthActivePost = nthActivePost2;
                nthActivePost2 = button;
                button = GetNthActivePost(num);
            }
            num++;
        }
        navigation = default(Navigation);
        navigation.mode = Navigation.Mode.Explicit;
        navigation.selectOnLeft = nthActivePost;
        // The last post keeps the right link it already had and gains a left link to the post
        // before it.
        navigation.selectOnRight = nthActivePost2.GetComponent<Button>().navigation.selectOnRight;
        nthActivePost2.GetComponent<Button>().navigation = navigation;
    }

    /// <summary>
    /// Returns the iN-th (0-based) active child's Button, skipping inactive children, or null when
    /// there are not that many.
    /// </summary>
    private Button GetNthActivePost(int iN)
    {
        int num = 0;
        foreach (Transform item in m_pSignPostContainer)
        {
            if (item.gameObject.activeSelf)
            {
                if (num == iN)
                {
                    return item.GetComponent<Button>();
                }
                num++;
            }
        }
        return null;
    }
}
