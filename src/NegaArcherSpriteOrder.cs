/*
 * Fills the inherited sprite list for the archer with twenty-five entries. The health bar
 * background and bar come first, then four outlines, then the leg, body and head sprites and face
 * details. Held items and the bow with its three strings follow, and arrow, crossbow and bolt come
 * last. Parts are found under an Archer child, and unlike the knight orders several renderers sit
 * on the part transforms themselves rather than on same-named children.
 */
using UnityEngine;

public class NegaArcherSpriteOrder : ChildSpritesOrder
{
    public override void Load()
    {
        // Slash paths reach the health bar sprites without keeping the container transform.
        m_pSpriteList.Add(transform.FindChild("HealthBarContainer/HealthBarBackground").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(transform.FindChild("HealthBarContainer/HealthBar").GetComponent<SpriteRenderer>());

        Transform archer = transform.FindChild("Archer");

        Transform body = archer.FindChild("Body");

        m_pSpriteList.Add(body.FindChild("BodyOutline").GetComponent<SpriteRenderer>());

        Transform head = archer.FindChild("Head");

        m_pSpriteList.Add(head.FindChild("HeadOutline").GetComponent<SpriteRenderer>());

        Transform leftLeg = body.FindChild("LeftLeg");

        m_pSpriteList.Add(leftLeg.FindChild("LeftLegOutline").GetComponent<SpriteRenderer>());

        Transform rightLeg = body.FindChild("RightLeg");

        m_pSpriteList.Add(rightLeg.FindChild("RightLegOutline").GetComponent<SpriteRenderer>());

        // leg
        m_pSpriteList.Add(leftLeg.GetComponent<SpriteRenderer>());

        // The leg, body and head renderers are read straight from those transforms, which also
        // parent the outline children added above; they take indices 6 to 9.
        m_pSpriteList.Add(rightLeg.GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(body.GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(head.GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(head.FindChild("Eyes").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(head.FindChild("Hair").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(archer.FindChild("Pumpkin").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(head.FindChild("Anger").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(body.FindChild("LeftHand").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(body.FindChild("Shield").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(archer.FindChild("Spear").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(body.FindChild("RightHand").GetComponent<SpriteRenderer>());

        // The bow transform carries its own renderer, which is added before its top, bottom and
        // middle string children; together they take indices 18 to 21.
        Transform bow = archer.FindChild("Bow");

        m_pSpriteList.Add(bow.GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(bow.FindChild("TopStrings").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(bow.FindChild("BottomStrings").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(bow.FindChild("MiddleString").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(archer.FindChild("Arrow").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(archer.FindChild("Crossbow").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(archer.FindChild("CrossbowBolt").GetComponent<SpriteRenderer>());
    }
}
