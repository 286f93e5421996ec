/*
 * Fills the inherited m_pSpriteList with the SpriteRenderers of the Hog and Dwarf hierarchy under
 * this object, found by child name, in one fixed sequence of 37 entries. Load walks the tree once
 * and keeps intermediate Transforms in locals, because each part's outline and its fill are
 * siblings under the same node and are fetched at different points in the list. The sequence is
 * the whole result: health bars first, then the hog's outlines and body fills, then the Dwarf's
 * outlines and fills, then the hog's head fills.
 */
using UnityEngine;

public class HogSpriteOrder : ChildSpritesOrder
{
    /// <summary>
    /// Every lookup uses an exact child name or a slash-separated path. If a name is missing,
    /// FindChild returns null and the next call on it throws NullReferenceException, which leaves
    /// the list holding only the entries added before that point. A child that exists but has no
    /// SpriteRenderer adds a null entry instead of throwing.
    /// </summary>
    public override void Load()
    {
        // This object's own health bar pair takes positions 0 and 1, ahead of every body sprite.
        Transform healthBarContainer = transform.FindChild("HealthBarContainer");
        m_pSpriteList.Add(healthBarContainer.FindChild("HealthBarBackground").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(healthBarContainer.FindChild("HealthBar").GetComponent<SpriteRenderer>());
        // The Dwarf's health bar sits under Hog/Dwarf, one level above the Dwarf's sprites at
        // Hog/Dwarf/Dwarf, and its pair takes positions 2 and 3.
        Transform dwarfHealthbarContainer = transform.FindChild("Hog/Dwarf/HealthBarContainer");
        m_pSpriteList.Add(dwarfHealthbarContainer.FindChild("HealthBarBackground").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(dwarfHealthbarContainer.FindChild("HealthBar").GetComponent<SpriteRenderer>());
        Transform hogTransform = transform.FindChild("Hog");
        Transform hogBody = hogTransform.FindChild("Body");
        // Find behaves like FindChild here. The outlines of the body, tail, four legs, head and
        // both ears take positions 4 to 12, all ahead of every fill sprite.
        m_pSpriteList.Add(hogBody.Find("BodyOutline").GetComponent<SpriteRenderer>());
        Transform hogTail = hogBody.FindChild("Tail");
        m_pSpriteList.Add(hogTail.FindChild("TailOutline").GetComponent<SpriteRenderer>());
        Transform hogFrontLeftLeg = hogBody.FindChild("LegFrontLeft");
        m_pSpriteList.Add(hogFrontLeftLeg.FindChild("LegFrontLeftOutline").GetComponent<SpriteRenderer>());
        Transform hogFrontRightLeg = hogBody.FindChild("LegFrontRight");
        m_pSpriteList.Add(hogFrontRightLeg.FindChild("LegFrontRightOutline").GetComponent<SpriteRenderer>());
        Transform hogBackLeftLeg = hogBody.FindChild("LegBackLeft");
        m_pSpriteList.Add(hogBackLeftLeg.FindChild("LegBackLeftOutline").GetComponent<SpriteRenderer>());
        Transform hogBackRightLeg = hogBody.FindChild("LegBackRight");
        m_pSpriteList.Add(hogBackRightLeg.FindChild("LegBackRightOutline").GetComponent<SpriteRenderer>());
        Transform hogHead = hogTransform.FindChild("Head");
        Transform hogHeadOutline = hogHead.FindChild("HeadOutline");
        m_pSpriteList.Add(hogHeadOutline.GetComponent<SpriteRenderer>());
        Transform hogLeftEar = hogHead.FindChild("LeftEar");
        m_pSpriteList.Add(hogLeftEar.FindChild("LeftEarOutline").GetComponent<SpriteRenderer>());
        Transform hogRightEar = hogHead.FindChild("RightEar");
        m_pSpriteList.Add(hogRightEar.FindChild("RightEarOutline").GetComponent<SpriteRenderer>());


        // The fills reuse the cached part nodes because each fill is a sibling of its outline and
        // carries the part's own name, for example Tail under Tail. Both left legs are added
        // before Body and both right legs after it, so Body sits between the two pairs at position
        // 16.
        m_pSpriteList.Add(hogTail.FindChild("Tail").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(hogFrontLeftLeg.FindChild("LegFrontLeft").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(hogBackLeftLeg.FindChild("LegBackLeft").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(hogBody.FindChild("Body").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(hogFrontRightLeg.FindChild("LegFrontRight").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(hogBackRightLeg.FindChild("LegBackRight").GetComponent<SpriteRenderer>());

        // The outer Dwarf node also holds the health bar container found earlier, while the
        // sprites live one level deeper.
        Transform dwarfTransform = hogTransform.FindChild("Dwarf/Dwarf");

        Transform dwarfHeadTransform = dwarfTransform.FindChild("Head");
        m_pSpriteList.Add(dwarfHeadTransform.FindChild("HeadOutline").GetComponent<SpriteRenderer>());

        Transform dwarfHair = dwarfHeadTransform.FindChild("Hair");
        m_pSpriteList.Add(dwarfHair.FindChild("HairOutline").GetComponent<SpriteRenderer>());

        Transform dwarfBodyTransform = dwarfTransform.FindChild("Body");
        m_pSpriteList.Add(dwarfBodyTransform.FindChild("BodyOutline").GetComponent<SpriteRenderer>());

        Transform dwarfRightLeg = dwarfBodyTransform.FindChild("RightLeg");
        m_pSpriteList.Add(dwarfRightLeg.FindChild("RightLegOutline").GetComponent<SpriteRenderer>());

        Transform dwarfLeftLeg = dwarfBodyTransform.FindChild("LeftLeg");
        m_pSpriteList.Add(dwarfLeftLeg.FindChild("LeftLegOutline").GetComponent<SpriteRenderer>());

        // The Dwarf's leg fills at 24 and 25 follow all five of its outlines and come before its
        // body, head, hair and face fills.
        m_pSpriteList.Add(dwarfRightLeg.FindChild("RightLeg").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(dwarfLeftLeg.FindChild("LeftLeg").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(dwarfBodyTransform.FindChild("Body").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(dwarfHeadTransform.FindChild("Head").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(dwarfHair.FindChild("Hair").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(dwarfHeadTransform.FindChild("Face").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(dwarfTransform.FindChild("RightHand").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(dwarfTransform.FindChild("LeftHand").GetComponent<SpriteRenderer>());
        // The hands end the Dwarf's block at 30 and 31. The hog's left ear fill then goes to 32,
        // ahead of the hog head at 33, while the right ear fill at 34 follows the head.
        m_pSpriteList.Add(hogLeftEar.FindChild("LeftEar").GetComponent<SpriteRenderer>());


        m_pSpriteList.Add(hogHead.FindChild("Head").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(hogRightEar.FindChild("RightEar").GetComponent<SpriteRenderer>());
        // The eyes and eyebrows close the list at 35 and 36, after the head fill they belong to.
        m_pSpriteList.Add(hogHead.FindChild("Eyes").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(hogHead.FindChild("Eyebrows").GetComponent<SpriteRenderer>());
    }
}
