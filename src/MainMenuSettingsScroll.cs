/*
 * Base for a settings scroll that freezes the level-select ScrollView while open: Init disables
 * scrolling and grabs the CanvasGroup, Close re-enables scrolling, blocks input and raises
 * OnClosing, and OnCloseComplete destroys the object.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuSettingsScroll : MonoBehaviour
{
    public System.Action OnClosing = delegate
    {
    };

    private ScrollRect m_pScrollView;

    private CanvasGroup m_pUIBlocker;

    /// <summary>
    /// Must run before Close or EnableInteraction, which use the fields it sets.
    /// </summary>
    protected virtual void Init()
    {
        m_pScrollView = GameObject.Find("ScrollView").GetComponent<ScrollRect>();
        m_pScrollView.enabled = false;
        m_pUIBlocker = GetComponent<CanvasGroup>();
    }

    public virtual void Close()
    {
        m_pScrollView.enabled = true;
        EnableInteraction(bInteractive: false);
        OnClosing();
    }

    protected void OnCloseComplete()
    {
        Object.Destroy(base.gameObject);
    }

    protected void EnableInteraction(bool bInteractive)
    {
        m_pUIBlocker.blocksRaycasts = bInteractive;
        m_pUIBlocker.interactable = bInteractive;
    }
}
