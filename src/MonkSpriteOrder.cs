/*
 * Fills the inherited sprite list for the monk with nineteen entries: the two health bar sprites
 * first, then seven outlines for body, legs, head, hair, barrel and pint, then ten filled parts
 * ending with the left hand. Parts are found by name beneath a Monk child of this object, and the
 * right hand is the one renderer not taken from a same-named child.
 */
using UnityEngine;

public class MonkSpriteOrder : ChildSpritesOrder
{
    public override void Load()
    {
        // Unlike the knight orders, the health bar comes first here, taking indices 0 and 1.
        Transform healthbar = transform.FindChild("HealthBarContainer");

        m_pSpriteList.Add(healthbar.FindChild("HealthBarBackground").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(healthbar.FindChild("HealthBar").GetComponent<SpriteRenderer>());

        Transform monk = transform.FindChild("Monk");
        Transform body = monk.FindChild("Body");
        
        m_pSpriteList.Add(body.FindChild("BodyOutline").GetComponent<SpriteRenderer>());

        Transform leftLeg = body.FindChild("LeftLeg");

        m_pSpriteList.Add(leftLeg.FindChild("LeftLegOutline").GetComponent<SpriteRenderer>());
        Transform rightLeg = body.FindChild("RightLeg");
        m_pSpriteList.Add(rightLeg.FindChild("RightLegOutline").GetComponent<SpriteRenderer>());
        Transform head = monk.FindChild("Head");

        m_pSpriteList.Add(head.FindChild("HeadOutline").GetComponent<SpriteRenderer>());

        Transform hair = head.FindChild("Hair");

        m_pSpriteList.Add(hair.FindChild("HairOutline").GetComponent<SpriteRenderer>());

        Transform barrel = monk.FindChild("Barrel");

        m_pSpriteList.Add(barrel.FindChild("BarrelOutline").GetComponent<SpriteRenderer>());

        Transform pint = monk.FindChild("Pint");
        m_pSpriteList.Add(pint.FindChild("PintOutline").GetComponent<SpriteRenderer>());
        // Both hand transforms are fetched here, but neither gets an outline entry; they appear
        // only among the last filled sprites.
        Transform leftHand = monk.FindChild("LeftHand");

        Transform rightHand = monk.FindChild("RightHand");

        m_pSpriteList.Add(leftLeg.FindChild("LeftLeg").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(rightLeg.FindChild("RightLeg").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(body.FindChild("Body").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(head.FindChild("Head").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(head.FindChild("Face").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(hair.FindChild("Hair").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(barrel.FindChild("Barrel").GetComponent<SpriteRenderer>());

        // The right hand's renderer is taken from the RightHand transform itself, while the left
        // hand's comes from its LeftHand child, so the two hands expect different prefab layouts.
        m_pSpriteList.Add(rightHand.GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(pint.FindChild("Pint").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(leftHand.FindChild("LeftHand").GetComponent<SpriteRenderer>());
    }
}
