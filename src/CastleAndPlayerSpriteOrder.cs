/*
 * Fills the inherited m_pSpriteList with this object's SpriteRenderer and then the player's
 * renderers. The player renderers come from a PlayerController found anywhere in the scene, not
 * from this object's children. Shadow and outlines come first, then legs, body, shield, head,
 * hair, slingshot, spear, arrow, bow, hands and crossbow parts. Each lookup uses
 * Transform.FindChild, which follows '/'-separated paths through direct children, so a renamed or
 * moved child makes Load throw a NullReferenceException.
 */
using UnityEngine;

public class CastleAndPlayerSpriteOrder : ChildSpritesOrder
{
    public CastleAndPlayerSpriteOrder()
        : base()
    {

    }

    #region Methods
    public override void Load()
    {
        // This object's own renderer takes the first slot, ahead of every player part; if it has
        // no SpriteRenderer, GetComponent yields null and that null is what gets stored.
        m_pSpriteList.Add(GetComponent<SpriteRenderer>());

        // FindObjectOfType searches the whole scene, not this hierarchy; with no PlayerController
        // it returns null, and the .transform access throws after only the first entry has been
        // added.
        var player = FindObjectOfType<PlayerController>().transform.FindChild("Player");

        var body = player.FindChild("Body");
        m_pSpriteList.Add(body.FindChild("Shadow").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("BodyOutline").GetComponent<SpriteRenderer>());

        var head = player.FindChild("Head");
        m_pSpriteList.Add(head.FindChild("HeadOutline").GetComponent<SpriteRenderer>());

        var leftLeg = body.FindChild("LeftLeg");
        m_pSpriteList.Add(leftLeg.FindChild("LeftLegOutline").GetComponent<SpriteRenderer>());

        var rightLeg = body.FindChild("RightLeg");
        m_pSpriteList.Add(rightLeg.FindChild("RightLegOutline").GetComponent<SpriteRenderer>());

        // The second FindChild("LeftLeg") on the leftLeg transform resolves to its direct child of
        // that name, not to leftLeg itself, because FindChild looks only among children.
        m_pSpriteList.Add(leftLeg.FindChild("LeftLeg").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(rightLeg.FindChild("RightLeg").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(body.FindChild("Body").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("Shield").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(head.FindChild("Head").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Hair").GetComponent<SpriteRenderer>());

        var slingShot = player.FindChild("Slingshot");
        m_pSpriteList.Add(slingShot.FindChild("SlingshotLeftHand").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(slingShot.FindChild("RightSideTopString").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(slingShot.FindChild("RightSideBottomString").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(slingShot.FindChild("Slingshot").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(slingShot.FindChild("TopString").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(slingShot.FindChild("BottomString").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(player.FindChild("Spear/Spear").GetComponent<SpriteRenderer>());

        var arrow = player.FindChild("Arrow");
        m_pSpriteList.Add(arrow.FindChild("Flame/Flame").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(arrow.FindChild("Arrow").GetComponent<SpriteRenderer>());

        var bow = player.FindChild("Bow");
        m_pSpriteList.Add(bow.FindChild("TopString/TopString").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(bow.FindChild("BottomString/BottomString").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(bow.FindChild("BowMiddleString/BowMiddleString").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(bow.FindChild("Bow").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(body.FindChild("RightHand/RightHand").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("LeftHand/LeftHand").GetComponent<SpriteRenderer>());

        // The renderer here sits on the CrossBow transform itself, unlike the bow, whose sprite is
        // a child; the bolt follows, and the Scope under CrossBow closes the list.
        m_pSpriteList.Add(player.FindChild("CrossBow").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(player.FindChild("Bolt/Bolt").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(player.FindChild("CrossBow/Scope").GetComponent<SpriteRenderer>());
    }
    #endregion
}
