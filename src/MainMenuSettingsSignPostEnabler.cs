/*
 * Base for the per-platform sign-post setups: a subclass's Enable switches on its posts, then
 * LinkPosts wires explicit left/right navigation between the active buttons in hierarchy order,
 * skipping inactive children.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class MainMenuSettingsSignPostEnabler
{
    protected Transform m_pSignPostContainer;

    public MainMenuSettingsSignPostEnabler(Transform pSignPostContainer)
    {
        m_pSignPostContainer = pSignPostContainer;
    }

    public abstract void Enable();

    /// <summary>
    /// Example with active posts A, B, C, D: A goes right to B; B links A and C; C links B and D; D
    /// gets left C and keeps whatever selectOnRight it already had. The first post gets no left
    /// link. At least two active posts are required, since the current post is dereferenced.
    /// </summary>
    protected void LinkPosts()
    {
        Button pPreviousPost = GetNthActivePost(0);
        Button pCurrentPost = GetNthActivePost(1);
        Button pNextPost = GetNthActivePost(2);
        Navigation pNavigation = default(Navigation);
        pNavigation.mode = Navigation.Mode.Explicit;
        pNavigation.selectOnRight = pCurrentPost;
        pPreviousPost.navigation = pNavigation;
        int iNextPost = 3;
        while (pNextPost != null)
        {
            // If the container is inactive, no post is linked; the fetch goes on either way, so the
            // loop ends once GetNthActivePost runs out of active posts and returns null.
            if (m_pSignPostContainer.gameObject.activeSelf)
            {
                pNavigation = default(Navigation);
                pNavigation.mode = Navigation.Mode.Explicit;
                pNavigation.selectOnRight = pNextPost;
                pNavigation.selectOnLeft = pPreviousPost;
                pCurrentPost.navigation = pNavigation;
                pPreviousPost = pCurrentPost;
                pCurrentPost = pNextPost;
            }
            pNextPost = GetNthActivePost(iNextPost);
            iNextPost++;
        }
        pNavigation = default(Navigation);
        pNavigation.mode = Navigation.Mode.Explicit;
        pNavigation.selectOnLeft = pPreviousPost;
        pNavigation.selectOnRight = pCurrentPost.navigation.selectOnRight;
        pCurrentPost.navigation = pNavigation;
    }

    /// <summary>
    /// Counts only active children, in transform order, and returns null once the index passes the
    /// last active one; each call rescans from the start.
    /// </summary>
    private Button GetNthActivePost(int iN)
    {
        int iActive = 0;
        foreach (Transform pPost in m_pSignPostContainer)
        {
            if (pPost.gameObject.activeSelf)
            {
                if (iActive == iN)
                {
                    return pPost.GetComponent<Button>();
                }
                iActive++;
            }
        }
        return null;
    }
}
