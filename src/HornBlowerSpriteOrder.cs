/*
 * Fills the inherited m_pSpriteList with the HornBlower's SpriteRenderers in a fixed sequence of
 * 17 entries, found by name under this object's transform. Outlines come first, then fills with
 * the horn's two hands split around the body and head, and the health bar pair comes last.
 */
using UnityEngine;

public class HornBlowerSpriteOrder : ChildSpritesOrder
{
    /// <summary>
    /// A missing name makes FindChild return null, and the following call throws
    /// NullReferenceException partway through the list. A child without a SpriteRenderer adds null.
    /// </summary>
    public override void Load()
    {
        Transform hornBlowerContainer = transform.FindChild("HornBlower");
        Transform body = hornBlowerContainer.FindChild("Body");
        m_pSpriteList.Add(body.FindChild("BodyOutline").GetComponent<SpriteRenderer>());
        // A path such as LeftLeg/LeftLegOutline goes down two levels from Body, so the leg nodes
        // themselves are never cached.
        m_pSpriteList.Add(body.FindChild("LeftLeg/LeftLegOutline").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("RightLeg/RightLegOutline").GetComponent<SpriteRenderer>());

        Transform head = hornBlowerContainer.FindChild("Head");
        m_pSpriteList.Add(head.FindChild("HeadOutline").GetComponent<SpriteRenderer>());

        Transform horn = hornBlowerContainer.FindChild("Horn");
        m_pSpriteList.Add(horn.FindChild("HornOutline").GetComponent<SpriteRenderer>());
        // The hair outline follows the horn outline at position 5, even though it is fetched
        // through the head node.
        m_pSpriteList.Add(head.FindChild("Hair/HairOutline").GetComponent<SpriteRenderer>());
        
        m_pSpriteList.Add(body.FindChild("LeftLeg/LeftLeg").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("RightLeg/RightLeg").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(horn.FindChild("Horn").GetComponent<SpriteRenderer>());
        // Both hands are children of Horn. LeftHand at 9 precedes Body and Head, while RightHand
        // at 14 comes after the hair fill.
        m_pSpriteList.Add(horn.FindChild("LeftHand").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("Body").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Head").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Eyes").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Hair/Hair").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(horn.FindChild("RightHand").GetComponent<SpriteRenderer>());
        
        // The health bar pair is added last, at 15 and 16.
        Transform healthBarContainer = transform.FindChild("HealthBarContainer");
        m_pSpriteList.Add(healthBarContainer.FindChild("HealthBarBackground").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(healthBarContainer.FindChild("HealthBar").GetComponent<SpriteRenderer>());
    }
}
