/*
 * Fills the inherited sprite list with the same parts as the knight order minus its four outlines,
 * eleven entries in all. Legs, body, head, face, moustache, hand, shield and sword come first,
 * then the health bar background and bar.
 */
using UnityEngine;

public class NightKnightSpriteOrder : ChildSpritesOrder
{
    public override void Load()
    {
        Transform knight = transform.FindChild("Knight");
        Transform body = knight.FindChild("Body");

        // body and head are resolved once and reused; if either child is missing under Knight, the
        // first call through it throws.
        Transform head = knight.FindChild("Head");

        m_pSpriteList.Add(body.FindChild("LeftLeg/LeftLeg").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("RightLeg/RightLeg").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("Body").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Head").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Face").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Moustache").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(knight.FindChild("Hand").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(knight.FindChild("Shield").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(knight.FindChild("Sword").GetComponent<SpriteRenderer>());

        Transform healthbar = transform.FindChild("HealthBarContainer");

        m_pSpriteList.Add(healthbar.FindChild("HealthBarBackground").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(healthbar.FindChild("HealthBar").GetComponent<SpriteRenderer>());
    }
}
