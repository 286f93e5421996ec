/*
 * Fills the inherited m_pSpriteList with the Jester's SpriteRenderers in a fixed sequence of 17
 * entries, looked up by name under this object's transform. Body and head outlines lead, then the
 * leg outlines and fills, the body and face fills, the three bombs, the hands, and finally the
 * health bar pair.
 */
using UnityEngine;

public class JesterSpriteOrder : ChildSpritesOrder 
{
    /// <summary>
    /// Any missing name yields a null Transform, and the next call throws NullReferenceException,
    /// leaving the list partly filled. A child lacking a SpriteRenderer adds null.
    /// </summary>
    public override void Load()
    {
        Transform jesterContainer = transform.FindChild("Jester");
        Transform body = jesterContainer.FindChild("Body");
        m_pSpriteList.Add(body.FindChild("BodyOutline").GetComponent<SpriteRenderer>());

        Transform head = jesterContainer.FindChild("Head");
        // Unlike the leg outlines, the head outline is added before them at position 1.
        m_pSpriteList.Add(head.FindChild("HeadOutline").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(body.FindChild("LeftLeg/LeftLegOutline").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("RightLeg/RightLegOutline").GetComponent<SpriteRenderer>());
        // The leg fills at 4 and 5 precede the body fill at 6.
        m_pSpriteList.Add(body.FindChild("LeftLeg/LeftLeg").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("RightLeg/RightLeg").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("Body").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(head.FindChild("Head").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Eyes").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Mouth").GetComponent<SpriteRenderer>());
       
        // The bombs hang directly off the Jester node. They take positions 10 to 12, after the
        // face pieces and before both hands.
        m_pSpriteList.Add(jesterContainer.FindChild("Bomb1").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(jesterContainer.FindChild("Bomb2").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(jesterContainer.FindChild("Bomb3").GetComponent<SpriteRenderer>());
     
        m_pSpriteList.Add(jesterContainer.FindChild("LeftHand").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(jesterContainer.FindChild("RightHand").GetComponent<SpriteRenderer>());


        // The health bar pair ends the list at 15 and 16.
        Transform healthBarContainer = transform.FindChild("HealthBarContainer");
        m_pSpriteList.Add(healthBarContainer.FindChild("HealthBarBackground").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(healthBarContainer.FindChild("HealthBar").GetComponent<SpriteRenderer>());
    }
}
