/*
 * Ties the level-select scenery to the scroll view. OnScroll reads the ScrollContents x offset and
 * moves three layers by it at different rates for parallax. It then passes an offset measured from
 * the SignPosts, clamped to zero or below, to the background tint, night images, and sun and moon
 * animations. Start builds those helpers, so it must run before the first OnScroll.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectScrollController : MonoBehaviour
{
    private RectTransform m_pForegroundGrass;
    private RectTransform m_pBackgroundGrass;
    private RectTransform m_pBackground;
    private LevelSelectBackgroundColour m_pBackgroundColour;
    private LevelSelectNightImages m_pNightImages;
    private LevelSelectIncidentalAnimation m_pSunAnim;
    private LevelSelectIncidentalAnimation m_pMoonAnim;

    private RectTransform m_pSignsPos;

    void Start()
    {
        m_pForegroundGrass = transform.FindChild("ForegroundContainer") as RectTransform;
        m_pBackgroundGrass = transform.FindChild("BackgroundGrassContainer") as RectTransform;
        m_pBackground = transform.FindChild("BackgroundContainer") as RectTransform;

        m_pBackgroundColour = new LevelSelectBackgroundColour(transform.FindChild("BackgroundColour").GetComponent<Image>());
        m_pNightImages = new LevelSelectNightImages(transform);
        m_pSignsPos = transform.FindChild("ScrollView/ScrollContents/SignPosts") as RectTransform;
        m_pSunAnim = new LevelSelectIncidentalAnimation(transform.FindChild("BackgroundAnims/Sun"), new float[]{0f,4000f,5500f,5750f,13000f,7500f,21500f,5000f}, LevelSelectIncidentalAnimation.AnimType.Sun);
        m_pMoonAnim = new LevelSelectIncidentalAnimation(transform.FindChild("BackgroundAnims/Moon"), new float[]{3950f,2500f,11250f,2750f,20000f,2500f}, LevelSelectIncidentalAnimation.AnimType.Moon);
    }

    public void OnScroll(Vector2 pPos)
    {
        // ScrollContents is looked up on every call; the Vector2 argument is not used for the
        // position.
        RectTransform pScrollPanel = transform.FindChild("ScrollView/ScrollContents") as RectTransform;
        float fPos = pScrollPanel.anchoredPosition.x;
        float fPosFromSigns = pScrollPanel.anchoredPosition.x + m_pSignsPos.anchoredPosition.x;
        // Content not yet past the signposts gives a positive sum, which is clamped to 0 so the
        // colour and night effects stay at their starting state.
        fPosFromSigns = Mathf.Min(0f,fPosFromSigns);

        UpdateBackground(fPos);
        UpdateGrass(fPos);

        m_pBackgroundColour.SetColour(fPosFromSigns);
        m_pNightImages.SetDarkness(fPosFromSigns);
        m_pSunAnim.SetScrollPosition(fPosFromSigns);
        m_pMoonAnim.SetScrollPosition(fPosFromSigns);
    }

    private void UpdateGrass(float fPos)
    {
        // Background grass moves at half speed and foreground grass at double speed; content at
        // -1000 puts them at -500 and -2000.
        m_pBackgroundGrass.anchoredPosition = new Vector2(fPos / 2f, m_pBackgroundGrass.anchoredPosition.y);
        m_pForegroundGrass.anchoredPosition = new Vector2(fPos * 2f, m_pForegroundGrass.anchoredPosition.y);
    }

    private void UpdateBackground(float fPos)
    {
        // The far background moves at a quarter of the content's speed, for example -250 when
        // content is at -1000.
        m_pBackground.anchoredPosition = new Vector2(fPos / 4f, m_pBackground.anchoredPosition.y);
    }
}
