/*
 * Looks up the Digger child's part transforms first, then adds their renderers in a fixed
 * sequence. That sequence is spade, body, head, mouth, lamp flame and lamp, front spade, mound,
 * the two hands, and finally the health bar pair found on this transform.
 */
using UnityEngine;

public class DiggerSpriteOrder : ChildSpritesOrder
{
    public DiggerSpriteOrder() : base()
    {

    }

    #region Methods

    public override void Load()
    {
        var digger = transform.FindChild("Digger");

        var head = digger.FindChild("Head");

        var lamp = head.FindChild("Lamp");

        var body = digger.FindChild("Body");

        var spade = digger.FindChild("Spade");

        var mound = digger.FindChild("Mound");

        var frontSpade = digger.FindChild("FrontSpade");

        // The lookups above only resolve transforms; nothing is added until here, and the add
        // sequence differs from the lookup sequence, e.g. spade is added before body although it
        // was found after it.
        m_pSpriteList.Add(spade.FindChild("Spade").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("Body").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Head").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Mouth").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(lamp.FindChild("Flame").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(lamp.FindChild("Lamp").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(frontSpade.FindChild("FrontSpade").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(mound.FindChild("Mound").GetComponent<SpriteRenderer>());

        // The hands are fetched and added together here, which places them after the mound.
        var leftHand = digger.FindChild("LeftHand");
        m_pSpriteList.Add(leftHand.FindChild("LeftHand").GetComponent<SpriteRenderer>());
        var rightHand = digger.FindChild("RightHand");
        m_pSpriteList.Add(rightHand.FindChild("RightHand").GetComponent<SpriteRenderer>());

        var healthBarContainer = transform.FindChild("HealthBarContainer");
        m_pSpriteList.Add(healthBarContainer.FindChild("HealthBarBackground").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(healthBarContainer.FindChild("HealthBar").GetComponent<SpriteRenderer>());
    }

    #endregion
}
