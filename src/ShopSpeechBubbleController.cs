/*
 * Animated speech bubble. Start shows the welcome text. ShowText stores new text and starts the
 * hide animation, and OnAnimOutComplete writes the stored text and shows the bubble again.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopSpeechBubbleController : MonoBehaviour
{
    private const string SHOP_WELCOME = "ShopWelcome";

    private Animator m_pAnimator = null;

    private string m_strText = null;

    public ShopSpeechBubbleController()
    {
    }

    void Start()
    {
        m_pAnimator = GetComponent<Animator>();
        m_strText = Singleton<TextData>.Instance.GetText(SHOP_WELCOME);
        SetSpeechBubbleText(m_strText);
        m_pAnimator.SetBool("bShow", true);
    }

    public void ShowText(string strText)
    {
        // Repeating the current text does nothing. Several requests before OnAnimOutComplete leave
        // only the latest stored.
        if (strText != m_strText)
        {
            m_strText = strText;
            m_pAnimator.SetBool("bShow", false);
        }
    }

    public void OnAnimOutComplete()
    {
        SetSpeechBubbleText(m_strText);
        m_pAnimator.SetBool("bShow", true);
    }

    private void SetSpeechBubbleText(string strText)
    {
        // Looks up the child on every call.
        Text pText = transform.FindChild("Description").GetComponent<Text>();
        pText.text = strText;
    }
}
