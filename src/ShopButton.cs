/*
 * Shows the shop button once the viewport centre (−scroll x plus half the screen width) reaches
 * the sign-post container, through the animator's "bShow" flag. Show sets the flag directly, but
 * the next OnScroll call overwrites it.
 */
using UnityEngine;

public class ShopButton : MonoBehaviour
{
    private RectTransform m_pSignContainer;

    private Animator m_pAnim;

    private RectTransform m_pScroll;

    private void Start()
    {
        m_pAnim = GetComponent<Animator>();
        GameObject pCanvas = GameObject.Find("LevelSelectCanvas");
        m_pScroll = pCanvas.transform.FindChild("ScrollView/ScrollContents") as RectTransform;
        m_pSignContainer = m_pScroll.FindChild("SignPosts") as RectTransform;
    }

    public void OnScroll(Vector2 pPos)
    {
        if (base.gameObject.activeSelf)
        {
            float fHalfScreenWidth = HelperFuncs.CalcHalfScreenWidth();
            m_pAnim.SetBool("bShow", (-m_pScroll.anchoredPosition.x + fHalfScreenWidth) >= m_pSignContainer.anchoredPosition.x);
        }
    }

    public void Show(bool bShow)
    {
        m_pAnim.SetBool("bShow", bShow);
    }
}
