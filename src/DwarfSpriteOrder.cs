/*
 * Fills m_pSpriteList for the Dwarf child: body, head, leg and hair outlines first, then the axe,
 * then the filled legs, body, head, hair and eyes. The hand follows, and the HealthBarContainer
 * background and bar found on this transform come last.
 */
using UnityEngine;

public class DwarfSpriteOrder : ChildSpritesOrder
{
    public DwarfSpriteOrder() : base()
    {

    }

    #region Methods
    public override void Load()
    {
        var dwarf = transform.FindChild("Dwarf");

        var body = dwarf.FindChild("Body");
        m_pSpriteList.Add(body.FindChild("BodyOutline").GetComponent<SpriteRenderer>());

        var head = dwarf.FindChild("Head");
        m_pSpriteList.Add(head.FindChild("HeadOutline").GetComponent<SpriteRenderer>());

        // Leg and hair parts are reached with two-level paths such as "LeftLeg/LeftLegOutline", so
        // no intermediate transform is kept.
        m_pSpriteList.Add(body.FindChild("LeftLeg/LeftLegOutline").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("RightLeg/RightLegOutline").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Hair/HairOutline").GetComponent<SpriteRenderer>());

        // The axe sits between the outlines and the filled sprites, and the hand is added on its
        // own after the eyes.
        m_pSpriteList.Add(dwarf.FindChild("Axe").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(body.FindChild("LeftLeg/LeftLeg").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("RightLeg/RightLeg").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(body.FindChild("Body").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Head").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Hair/Hair").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Eyes").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(dwarf.FindChild("Hand").GetComponent<SpriteRenderer>());

        var healthBarContainer = transform.FindChild("HealthBarContainer");
        m_pSpriteList.Add(healthBarContainer.FindChild("HealthBarBackground").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(healthBarContainer.FindChild("HealthBar").GetComponent<SpriteRenderer>());
    }
    #endregion
}
