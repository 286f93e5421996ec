/*
 * Toggles this label's "bShow" animator flag so the label shows only while the viewport centre
 * lies strictly between the main-menu marker and the sign posts. Awake caches the scroll contents
 * and both markers, then runs the behaviour from NameLabelBehaviourResourceLocator, and OnDestroy
 * passes teardown to that behaviour.
 */
using UnityEngine;

public class MainMenuNameLabelController : MonoBehaviour
{
    private Animator m_pAnim;

    private RectTransform m_pScroll;

    private RectTransform m_pSignContainer;

    private RectTransform m_pMainMenuContainer;

    private NameLabelBehaviour m_pLabelBehaviour;

    private void Awake()
    {
        m_pAnim = GetComponent<Animator>();
        GameObject gameObject = GameObject.Find("LevelSelectCanvas");
        m_pScroll = gameObject.transform.FindChild("ScrollView/ScrollContents") as RectTransform;
        m_pSignContainer = m_pScroll.FindChild("SignPosts") as RectTransform;
        m_pMainMenuContainer = m_pScroll.FindChild("MainMenuPosition") as RectTransform;
        m_pLabelBehaviour = NameLabelBehaviourResourceLocator.GetBehaviour(base.gameObject);
        m_pLabelBehaviour.Execute();
    }

    /// <summary>
    /// The behaviour the locator returns deactivates this same object in Awake, so this guard makes
    /// OnScroll do nothing.
    /// </summary>
    public void OnScroll(Vector2 pScrollPos)
    {
        if (base.gameObject.activeSelf)
        {
            float fHalfScreenWidth = HelperFuncs.CalcHalfScreenWidth();
            // Centre = −scroll x + half the screen width; scroll x −500 and half width 400 give
            // 900, which shows the label if the menu is at 600 and the signs at 1200.
            m_pAnim.SetBool("bShow", !IsLeftOfMainMenu(fHalfScreenWidth) && !IsTheRightOfMainMenu(fHalfScreenWidth));
        }
    }

    private bool IsTheRightOfMainMenu(float fHalfScreenWidth)
    {
        return (-m_pScroll.anchoredPosition.x + fHalfScreenWidth) >= m_pSignContainer.anchoredPosition.x;
    }

    private bool IsLeftOfMainMenu(float fHalfScreenWidth)
    {
        return (-m_pScroll.anchoredPosition.x + fHalfScreenWidth) <= m_pMainMenuContainer.anchoredPosition.x;
    }

    private void OnDestroy()
    {
        m_pLabelBehaviour.OnDestroy();
    }
}
