/*
 * Fills the inherited sprite list for the BasicEnemy hierarchy under this object with ten entries
 * and no outlines.
 */
using UnityEngine;

public class NightPeasantSortOrder : ChildSpritesOrder
{
    public override void Load()
    {
        Transform basicEnemy = transform.FindChild("BasicEnemy");
        Transform body = basicEnemy.FindChild("Body");
        Transform head = basicEnemy.FindChild("Head");
        m_pSpriteList.Add(body.FindChild("LeftLeg/LeftLeg").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("RightLeg/RightLeg").GetComponent<SpriteRenderer>());
        // The hand is placed between the legs and the body, so it comes before body, head, face
        // and hair in the list, while the pitchfork follows them.
        m_pSpriteList.Add(basicEnemy.FindChild("Hand").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("Body").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Head").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Face").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Hair").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(basicEnemy.FindChild("Pitchfork").GetComponent<SpriteRenderer>());

        Transform healthbar = transform.FindChild("HealthBarContainer");

        // The health bar background precedes the bar, and the two take the last indices, 8 and 9.
        m_pSpriteList.Add(healthbar.FindChild("HealthBarBackground").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(healthbar.FindChild("HealthBar").GetComponent<SpriteRenderer>());
    }
}
