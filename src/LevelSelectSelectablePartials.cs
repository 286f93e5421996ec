/*
 * Wraps a button's Image or Text behind a common type, so the outline highlight can swap the
 * graphic's material and build a look-alike copy on a new GameObject. Each variant copies only the
 * display settings listed in its CreateCopyComponent; every other property keeps the new
 * component's default.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class HighlightableButtonImage : HighlightableButtonType
{
    private Image m_pButton;

    public HighlightableButtonImage(Transform pButton)
    {
        m_pButton = pButton.GetComponent<Image>();
    }

    public override void ChangeMaterial(Material pNewMat)
    {
        m_pButton.material = pNewMat;
    }

    public override void CreateCopyComponent(GameObject pNewComponent)
    {
        // copy the settings of the current Image component
        Image pNewButton = pNewComponent.AddComponent<Image>();
        // This reads back the same Image already held in m_pButton, found again from its
        // GameObject.
        Image pCurrButton = m_pButton.GetComponent<Image>();

        pNewButton.sprite = pCurrButton.sprite;
        pNewButton.preserveAspect = pCurrButton.preserveAspect;
        // Copying type keeps sliced or tiled sprites drawn the same way as the original.
        pNewButton.type = pCurrButton.type;
        pNewButton.color = pCurrButton.color;
    }
}

public class HighlightableButtonText : HighlightableButtonType
{
    private Text m_pButton;

    public HighlightableButtonText(Transform pButton)
    {
        m_pButton = pButton.GetComponent<Text>();
    }

    public override void ChangeMaterial(Material pNewMat)
    {
        m_pButton.material = pNewMat;
    }

    public override void CreateCopyComponent(GameObject pNewComponent)
    {
        Text pNewButton = pNewComponent.AddComponent<Text>();
        pNewButton.text = m_pButton.text;
        pNewButton.fontSize = m_pButton.fontSize;
        // Best-fit sizing and its bounds are copied so the copy's text scales the same way as the
        // original's.
        pNewButton.resizeTextForBestFit = m_pButton.resizeTextForBestFit;
        pNewButton.resizeTextMinSize = m_pButton.resizeTextMinSize;
        pNewButton.resizeTextMaxSize = m_pButton.resizeTextMaxSize;
        pNewButton.color = m_pButton.color;
        pNewButton.font = m_pButton.font;
        pNewButton.alignment = m_pButton.alignment;
        pNewButton.fontStyle = m_pButton.fontStyle;
    }
}

public abstract class HighlightableButtonType
{
    public abstract void ChangeMaterial(Material pNewMat);
    public abstract void CreateCopyComponent(GameObject pNewComponent);
}
