/*
 * Builds the inherited m_pSpriteList for a King on a Throne in one fixed sequence of renderers
 * found by name under this object's transform. Load first adds 27 throne outlines, then the fills
 * of the back cogs, left legs, base, bottom gun and throne body. Next it splices in the whole
 * sprite list of the King child's SpriteOrderContainer, then adds the fills of the dash leg, right
 * legs, top cog, top gun and arm, three held items, and the health bar pair. Because the King's
 * entries are copied in the middle, everything after them shifts by however many the King
 * supplies.
 */
using UnityEngine;

public class KingAndThroneSpriteOrder : ChildSpritesOrder
{
    /// <summary>
    /// Each FindChild on a missing name returns null, and the next call throws
    /// NullReferenceException, leaving the list partly built. A present child without the requested
    /// component makes GetComponent return null, which either adds a null entry or, for the King's
    /// container, throws when GetSpriteList is called.
    /// </summary>
    public override void Load()
    {
        // The inner block scopes every throne Transform local, so only healthBarContainer after it
        // shares this method's outer scope.
        Transform kingAndThrone = transform.FindChild("KingAndThrone");
        {
            
            Transform throneTransform = kingAndThrone.FindChild("Throne");
            // Shadow is added first, at position 0, ahead of every outline.
            m_pSpriteList.Add(throneTransform.FindChild("Shadow").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(throneTransform.FindChild("ThroneOutline").GetComponent<SpriteRenderer>());

            // Each cog size has the same layout: an Outline, Cog and CogFront directly under it,
            // and a Holder child holding HolderOutline and Holder. The outlines are added now and
            // the fills much later.
            Transform backCogs = throneTransform.FindChild("BackCogs");
            Transform backCogsLarge = backCogs.FindChild("BackCogsLarge");
            m_pSpriteList.Add(backCogsLarge.FindChild("Outline").GetComponent<SpriteRenderer>());
            Transform backCogsLargeHolder = backCogsLarge.FindChild("Holder");
            m_pSpriteList.Add(backCogsLargeHolder.FindChild("HolderOutline").GetComponent<SpriteRenderer>());

            Transform backCogsMedium = backCogs.FindChild("BackCogsMedium");
            m_pSpriteList.Add(backCogsMedium.FindChild("Outline").GetComponent<SpriteRenderer>());
            Transform backCogsMediumHolder = backCogsMedium.FindChild("Holder");
            m_pSpriteList.Add(backCogsMediumHolder.FindChild("HolderOutline").GetComponent<SpriteRenderer>());

            Transform backCogsSmall = backCogs.FindChild("BackCogsSmall");
            m_pSpriteList.Add(backCogsSmall.FindChild("Outline").GetComponent<SpriteRenderer>());
            Transform backCogsSmallHolder = backCogsSmall.FindChild("Holder");
            m_pSpriteList.Add(backCogsSmallHolder.FindChild("HolderOutline").GetComponent<SpriteRenderer>());

            // The top gun and the cog on it contribute outlines here, but their fills come near
            // the end of the list, after the King's entries.
            Transform throneTop = throneTransform.FindChild("GunTop");
            m_pSpriteList.Add(throneTop.FindChild("GunOutline").GetComponent<SpriteRenderer>());
            Transform throneTopCog = throneTop.FindChild("Cog");
            m_pSpriteList.Add(throneTopCog.FindChild("CogOutline").GetComponent<SpriteRenderer>());
           
            Transform throneBase = throneTransform.FindChild("ThroneBase");
            m_pSpriteList.Add(throneBase.FindChild("BaseOutline").GetComponent<SpriteRenderer>());
            Transform throneBottom = throneBase.FindChild("BottomGun");
            m_pSpriteList.Add(throneBottom.FindChild("GunOutline").GetComponent<SpriteRenderer>());

            // Every leg nests TopSection, then BottomSection inside it, then Foot inside that, and
            // each level has an Outline plus a Leg or Foot fill. Outlines go top, bottom, foot for
            // each leg in the order front right, back right, dash, front left, back left.
            Transform throneLegs = throneTransform.FindChild("ThroneLegs");
            Transform throneFrontRightLeg = throneLegs.FindChild("FrontRightLeg");
            Transform throneFrontRightLegTop = throneFrontRightLeg.FindChild("TopSection");
            m_pSpriteList.Add(throneFrontRightLegTop.FindChild("Outline").GetComponent<SpriteRenderer>());
            Transform throneFrontRightLegBottom = throneFrontRightLegTop.FindChild("BottomSection");
            m_pSpriteList.Add(throneFrontRightLegBottom.FindChild("Outline").GetComponent<SpriteRenderer>());
            Transform throneFrontRightLegFoot = throneFrontRightLegBottom.FindChild("Foot");
            m_pSpriteList.Add(throneFrontRightLegFoot.FindChild("Outline").GetComponent<SpriteRenderer>());

            Transform throneBackRightLeg = throneLegs.FindChild("BackRightLeg");
            Transform throneBackRightTopLeg = throneBackRightLeg.FindChild("TopSection");
            m_pSpriteList.Add(throneBackRightTopLeg.FindChild("Outline").GetComponent<SpriteRenderer>());
            Transform throneBackRightBottom = throneBackRightTopLeg.FindChild("BottomSection");
            m_pSpriteList.Add(throneBackRightBottom.FindChild("Outline").GetComponent<SpriteRenderer>());
            Transform throneBackRightFoot = throneBackRightBottom.FindChild("Foot");
            m_pSpriteList.Add(throneBackRightFoot.FindChild("Outline").GetComponent<SpriteRenderer>());

            // The dash leg lives under ThroneBase/DashLegs rather than ThroneLegs, but it has the
            // same three-level layout as the other legs.
            Transform throneDashLeg = throneBase.FindChild("DashLegs/DashLegRight");
            Transform throneDashLegTop = throneDashLeg.FindChild("TopSection");
            m_pSpriteList.Add(throneDashLegTop.FindChild("Outline").GetComponent<SpriteRenderer>());
            Transform throneDashLegBottom = throneDashLegTop.FindChild("BottomSection");
            m_pSpriteList.Add(throneDashLegBottom.FindChild("Outline").GetComponent<SpriteRenderer>());
            Transform throneDashLegFoot = throneDashLegBottom.FindChild("Foot");
            m_pSpriteList.Add(throneDashLegFoot.FindChild("Outline").GetComponent<SpriteRenderer>());

            Transform throneFrontLeftLeg = throneLegs.FindChild("FrontLeftLeg");
            Transform throneFrontLeftTopLeg = throneFrontLeftLeg.FindChild("TopSection");
            m_pSpriteList.Add(throneFrontLeftTopLeg.FindChild("Outline").GetComponent<SpriteRenderer>());
            Transform throneFrontLeftBottom = throneFrontLeftTopLeg.FindChild("BottomSection");
            m_pSpriteList.Add(throneFrontLeftBottom.FindChild("Outline").GetComponent<SpriteRenderer>());
            Transform throneFrontLeftFoot = throneFrontLeftBottom.FindChild("Foot");
            m_pSpriteList.Add(throneFrontLeftFoot.FindChild("Outline").GetComponent<SpriteRenderer>());

            Transform throneBackLeftLeg = throneLegs.FindChild("BackLeftLeg");
            Transform throneBackLeftTopLeg = throneBackLeftLeg.FindChild("TopSection");
            m_pSpriteList.Add(throneBackLeftTopLeg.FindChild("Outline").GetComponent<SpriteRenderer>());
            Transform throneBackLeftLegBottom = throneBackLeftTopLeg.FindChild("BottomSection");
            m_pSpriteList.Add(throneBackLeftLegBottom.FindChild("Outline").GetComponent<SpriteRenderer>());
            Transform throneBackLeftLegFoot = throneBackLeftLegBottom.FindChild("Foot");
            m_pSpriteList.Add(throneBackLeftLegFoot.FindChild("Outline").GetComponent<SpriteRenderer>());

            // With the 27 outlines at positions 0 to 26, the fills start at 27. Each cog
            // contributes Cog, CogFront and then the holder fill, filling positions 27 to 35.
            m_pSpriteList.Add(backCogsLarge.FindChild("Cog").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(backCogsLarge.FindChild("CogFront").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(backCogsLargeHolder.FindChild("Holder").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(backCogsMedium.FindChild("Cog").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(backCogsMedium.FindChild("CogFront").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(backCogsMediumHolder.FindChild("Holder").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(backCogsSmall.FindChild("Cog").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(backCogsSmall.FindChild("CogFront").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(backCogsSmallHolder.FindChild("Holder").GetComponent<SpriteRenderer>());
            // The left legs' fills run foot, bottom, top, which reverses their outline order. This
            // places them at positions 36 to 41.
            m_pSpriteList.Add(throneBackLeftLegFoot.FindChild("Foot").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(throneBackLeftLegBottom.FindChild("Leg").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(throneBackLeftTopLeg.FindChild("Leg").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(throneFrontLeftFoot.FindChild("Foot").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(throneFrontLeftBottom.FindChild("Leg").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(throneFrontLeftTopLeg.FindChild("Leg").GetComponent<SpriteRenderer>());
            // Base, the bottom gun and the Throne body take positions 42 to 44.
            m_pSpriteList.Add(throneBase.FindChild("Base").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(throneBottom.FindChild("Gun").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(throneTransform.FindChild("Throne").GetComponent<SpriteRenderer>());
            // AddRange copies the elements the King's sequence yields right now, starting at
            // position 45. Entries that the King's container gains later do not appear here, and a
            // King child without SpriteOrderContainer throws NullReferenceException.
            m_pSpriteList.AddRange(kingAndThrone.FindChild("King").GetComponent<SpriteOrderContainer>().GetSpriteList());

            // The dash leg's fills run bottom, top, foot, unlike the foot-first order of the other
            // legs. Together with every fill below, their positions depend on how many sprites the
            // King supplied.
            m_pSpriteList.Add(throneDashLegBottom.FindChild("Leg").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(throneDashLegTop.FindChild("Leg").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(throneDashLegFoot.FindChild("Foot").GetComponent<SpriteRenderer>());

            // The right legs' fills come after the King's entries, while the left legs' fills come
            // before them.
            m_pSpriteList.Add(throneBackRightFoot.FindChild("Foot").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(throneBackRightBottom.FindChild("Leg").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(throneBackRightTopLeg.FindChild("Leg").GetComponent<SpriteRenderer>());

            m_pSpriteList.Add(throneFrontRightLegFoot.FindChild("Foot").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(throneFrontRightLegBottom.FindChild("Leg").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(throneFrontRightLegTop.FindChild("Leg").GetComponent<SpriteRenderer>());
            // The top cog, the top gun and the throne arm are added after all leg fills.
            m_pSpriteList.Add(throneTopCog.FindChild("Cog").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(throneTop.FindChild("Gun").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(throneTransform.FindChild("ThroneArm").GetComponent<SpriteRenderer>());

            // Bomb, Arrow and Drumstick are direct children of KingAndThrone, outside Throne, and
            // are the last body-level sprites.
            m_pSpriteList.Add(kingAndThrone.FindChild("Bomb").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(kingAndThrone.FindChild("Arrow").GetComponent<SpriteRenderer>());
            m_pSpriteList.Add(kingAndThrone.FindChild("Drumstick").GetComponent<SpriteRenderer>());
        }
        // The health bar pair is added after everything else, outside the throne block.
        Transform healthBarContainer = transform.FindChild("HealthBarContainer");
        m_pSpriteList.Add(healthBarContainer.FindChild("HealthBarBackground").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(healthBarContainer.FindChild("HealthBar").GetComponent<SpriteRenderer>());
  }
}
