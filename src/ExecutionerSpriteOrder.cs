/*
 * Fills m_pSpriteList for the Executioner child. The body, leg, head and axe outlines go first,
 * then the filled legs, body, head, mouth and axe. The health bar background and bar from this
 * transform's HealthBarContainer come last.
 */
using UnityEngine;

public class ExecutionerSpriteOrder : ChildSpritesOrder
{
    public ExecutionerSpriteOrder() : base()
    {

    }

    #region Methods
    public override void Load()
    {
        var executioner = transform.FindChild("Executioner");

        var body = executioner.FindChild("Body");
        m_pSpriteList.Add(body.FindChild("BodyOutline").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("LeftLeg/LeftLegOutline").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("RightLeg/RightLegOutline").GetComponent<SpriteRenderer>());

        var head = executioner.FindChild("Head");
        m_pSpriteList.Add(head.FindChild("HeadOutline").GetComponent<SpriteRenderer>());

        // The axe is a child of Executioner, not of Body, and its outline is reached by the path
        // Axe/AxeOutline.
        m_pSpriteList.Add(executioner.FindChild("Axe/AxeOutline").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(body.FindChild("LeftLeg/LeftLeg").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("RightLeg/RightLeg").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(body.FindChild("Body").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Head").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Mouth").GetComponent<SpriteRenderer>());

        // The filled axe is the last character sprite, added after the head and mouth.
        m_pSpriteList.Add(executioner.FindChild("Axe/Axe").GetComponent<SpriteRenderer>());

        var healthBarContainer = transform.FindChild("HealthBarContainer");
        m_pSpriteList.Add(healthBarContainer.FindChild("HealthBarBackground").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(healthBarContainer.FindChild("HealthBar").GetComponent<SpriteRenderer>());
    }
    #endregion
}
