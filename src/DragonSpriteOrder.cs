/*
 * Fills m_pSpriteList for the Dragon child. It begins with the HealthBarContainer background and
 * bar, then adds the outlines of the body, both head halves and both wings, then the filled
 * sprites.
 */
using UnityEngine;

public class DragonSpriteOrder : ChildSpritesOrder
{
    public DragonSpriteOrder() : base()
    {

    }

    #region Methods

    public override void Load()
    {
        var healthBarContainer = transform.FindChild("HealthBarContainer");
        m_pSpriteList.Add(healthBarContainer.FindChild("HealthBarBackground").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(healthBarContainer.FindChild("HealthBar").GetComponent<SpriteRenderer>());

        var dragon = transform.FindChild("Dragon");

        var body = dragon.FindChild("Body");
        m_pSpriteList.Add(body.FindChild("BodyOutline").GetComponent<SpriteRenderer>());
        var head = dragon.FindChild("Head");

        var headTop = head.FindChild("HeadTop");
        m_pSpriteList.Add(headTop.FindChild("HeadTopOutline").GetComponent<SpriteRenderer>());
        var headBottom = head.FindChild("HeadBottom");
        m_pSpriteList.Add(headBottom.FindChild("HeadBottomOutline").GetComponent<SpriteRenderer>());

        var leftWing = body.FindChild("LeftWing");
        m_pSpriteList.Add(leftWing.FindChild("LeftWingOutline").GetComponent<SpriteRenderer>());
        var rightWing = body.FindChild("RightWing");
        m_pSpriteList.Add(rightWing.FindChild("RightWingOutline").GetComponent<SpriteRenderer>());

        // From here the fills are the renderers on the part transforms themselves (LeftWing, Body,
        // HeadTop, HeadBottom, RightWing) rather than same-named children, so those transforms
        // must carry a SpriteRenderer.
        m_pSpriteList.Add(leftWing.GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("LeftArm").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(body.GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(headTop.GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(headTop.FindChild("BlackEye").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(headBottom.GetComponent<SpriteRenderer>());
        // The left wing and left arm are added before the body and head, while the right wing and
        // right arm come after them, splitting the two sides around the body.
        m_pSpriteList.Add(rightWing.GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("RightArm").GetComponent<SpriteRenderer>());
    }
    #endregion
}
