/*
 * Fills the inherited sprite list much like the knight order, fourteen entries in all. It has the
 * same four outlines and then the leg, body, head, face and moustache sprites. It then adds
 * separate left and right hands in place of hand, shield and sword, and ends with the two health
 * bar sprites.
 */
using UnityEngine;

public class ThroneKnightSpriteOrder : ChildSpritesOrder
{
    public override void Load()
    {
        Transform knight = transform.FindChild("Knight");
        Transform body = knight.FindChild("Body");

        m_pSpriteList.Add(body.FindChild("BodyOutline").GetComponent<SpriteRenderer>());

        Transform head = knight.FindChild("Head");

        m_pSpriteList.Add(head.FindChild("HeadOutline").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("LeftLeg/LeftLegOutline").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("RightLeg/RightLegOutline").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("LeftLeg/LeftLeg").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("RightLeg/RightLeg").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("Body").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Head").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Face").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Moustache").GetComponent<SpriteRenderer>());
        // Both hands are direct children of Knight, and they take indices 10 and 11, after the
        // head details.
        m_pSpriteList.Add(knight.FindChild("LeftHand").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(knight.FindChild("RightHand").GetComponent<SpriteRenderer>());

        Transform healthbar = transform.FindChild("HealthBarContainer");

        m_pSpriteList.Add(healthbar.FindChild("HealthBarBackground").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(healthbar.FindChild("HealthBar").GetComponent<SpriteRenderer>());
    }
}
