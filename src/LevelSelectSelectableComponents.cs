/*
 * Defines how a selected button is highlighted. The locator returns the do-nothing HighlightDummy
 * for every button. HighlightOutline wraps a button's Image or Text. On Select it tints the
 * original with a solid-colour material, adds a white outline and places an unmodified copy as the
 * button's first child; Deselect removes all three.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public abstract class HighlightComponent
{
    public abstract void Select();
    public abstract void Deselect();
}

public class HighlightComponentResourceLocator
{
    public static HighlightComponent GetComponent(Transform pButton)
    {
        return new HighlightDummy();
    }
}

public class HighlightDummy : HighlightComponent
{
    public override void Select()
    {
    }

    public override void Deselect()
    {
    }
}

//-----------------
// Highlight Outline
//-----------------
// add outline 

public class HighlightOutline : HighlightComponent
{
    private const string HIGHLIGHT_COPY = "HighlightCopy";
    private Transform m_pButton;
    private HighlightableButtonType m_pHighlightComponent;

    public HighlightOutline(Transform pButton)
    {
        m_pButton = pButton;
        CreateComponentHighlight();
    }

    private void CreateComponentHighlight()
    {
        //create an object of type highlightable type
        // Which returns either image or text
        if (m_pButton.GetComponent<Image>() != null)
        {
            m_pHighlightComponent = new HighlightableButtonImage(m_pButton);
        }
        else
        {
            // A button without an Image is assumed to carry a Text component.
            m_pHighlightComponent = new HighlightableButtonText(m_pButton);
        }
    }

    public override void Select()
    {
        // Clearing first keeps repeated Select calls from stacking outlines and copies.
        Deselect();

        AddSolidColourMaterial();
        AddOutline();
        CreateHighlightCopy();
    }

    private void CreateHighlightCopy()
    {
        GameObject pHighlight = new GameObject(HIGHLIGHT_COPY);
        m_pHighlightComponent.CreateCopyComponent(pHighlight);

        pHighlight.transform.SetParent(m_pButton, false);
        // UI children draw after their parent, in sibling order, so the copy renders over the
        // solid-coloured original but beneath the button's other children, and the outline shows
        // where it extends past the copy.
        pHighlight.transform.SetAsFirstSibling();

        RectTransform pRect = m_pButton.GetComponent<RectTransform>();
        // A new RectTransform has centred anchors, so setting sizeDelta to the button's rect size
        // makes the copy cover the original exactly.
        pHighlight.GetComponent<RectTransform>().sizeDelta = new Vector2(pRect.rect.width, pRect.rect.height);
    }

    private void AddSolidColourMaterial()
    {
        Material pSolidColour = Resources.Load<Material>("SolidColour");
        m_pHighlightComponent.ChangeMaterial(pSolidColour);
    }

    private void AddOutline()
    {
        Outline pEffect = m_pButton.gameObject.AddComponent<Outline>();
        pEffect.effectColor = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        // The outline is offset 3 units right and 3 units down.
        pEffect.effectDistance = new Vector2(3.0f, -3.0f);
    }

    public override void Deselect()
    {
        DestroyCopyObject();
        ClearMaterial();
        ClearOutline();
    }

    private void DestroyCopyObject()
    {
        Transform pCopy = m_pButton.transform.FindChild(HIGHLIGHT_COPY);
        if (pCopy != null)
            UnityEngine.Object.Destroy(pCopy.gameObject);
    }

    private void ClearMaterial()
    {
        // Setting null makes the graphic fall back to its default material.
        m_pHighlightComponent.ChangeMaterial(null);
    }

    private void ClearOutline()
    {
        Outline pOutline = m_pButton.GetComponent<Outline>();
        UnityEngine.Object.Destroy(pOutline);
    }
}
