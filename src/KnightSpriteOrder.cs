/*
 * Fills the inherited sprite list for the knight in a fixed order, fifteen entries in all. The
 * four outlines of body, head and legs come first, then the leg, body, head, face and moustache
 * sprites, then hand, shield and sword, and last the two health bar sprites.
 */
using UnityEngine;

public class KnightSpriteOrder : ChildSpritesOrder
{
    public override void Load()
    {
        Transform knight = transform.FindChild("Knight");
        Transform body = knight.FindChild("Body");

        m_pSpriteList.Add(body.FindChild("BodyOutline").GetComponent<SpriteRenderer>());

        Transform head = knight.FindChild("Head");

        m_pSpriteList.Add(head.FindChild("HeadOutline").GetComponent<SpriteRenderer>());
        // A slash path such as "LeftLeg/LeftLegOutline" resolves through the intermediate child,
        // so it needs no separate Transform variable.
        m_pSpriteList.Add(body.FindChild("LeftLeg/LeftLegOutline").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("RightLeg/RightLegOutline").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("LeftLeg/LeftLeg").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("RightLeg/RightLeg").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("Body").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Head").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Face").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Moustache").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(knight.FindChild("Hand").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(knight.FindChild("Shield").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(knight.FindChild("Sword").GetComponent<SpriteRenderer>());

        // The health bar container is looked up under this object, not under Knight, so it sits
        // beside the knight hierarchy.
        Transform healthbar = transform.FindChild("HealthBarContainer");

        m_pSpriteList.Add(healthbar.FindChild("HealthBarBackground").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(healthbar.FindChild("HealthBar").GetComponent<SpriteRenderer>());
    }
}
