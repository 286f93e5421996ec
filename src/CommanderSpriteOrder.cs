/*
 * Fills m_pSpriteList from the Commander child in two passes: first every outline (head, feathers,
 * visor, body, legs, sword, shield), then the matching filled sprites plus face and mouth. The
 * HealthBarContainer pair ends the list. Sword and shield are children of Commander, not of Body,
 * and the health bar container is looked up on this transform rather than under Commander.
 */
using UnityEngine;

public class CommanderSpriteOrder : ChildSpritesOrder
{
    public CommanderSpriteOrder() : base()
    {

    }

    #region Methods
    public override void Load()
    {
        var commander = transform.FindChild("Commander");

        var head = commander.FindChild("Head");
        m_pSpriteList.Add(head.FindChild("HeadOutline").GetComponent<SpriteRenderer>());

        var feathers = head.FindChild("Feathers");
        m_pSpriteList.Add(feathers.FindChild("FeathersOutline").GetComponent<SpriteRenderer>());

        var visor = head.FindChild("Visor");
        m_pSpriteList.Add(visor.FindChild("VisorOutline").GetComponent<SpriteRenderer>());

        var body = commander.FindChild("Body");
        m_pSpriteList.Add(body.FindChild("BodyOutline").GetComponent<SpriteRenderer>());

        var leftLeg = body.FindChild("LeftLeg");
        m_pSpriteList.Add(leftLeg.FindChild("LeftLegOutline").GetComponent<SpriteRenderer>());

        var rightLeg = body.FindChild("RightLeg");
        m_pSpriteList.Add(rightLeg.FindChild("RightLegOutline").GetComponent<SpriteRenderer>());

        var sword = commander.FindChild("Sword");
        m_pSpriteList.Add(sword.FindChild("SwordOutline").GetComponent<SpriteRenderer>());

        var shield = commander.FindChild("Shield");
        m_pSpriteList.Add(shield.FindChild("ShieldOutline").GetComponent<SpriteRenderer>());

        // The fill pass starts here; each fill is fetched from the same parent transform as its
        // outline, since outline and fill are siblings.
        m_pSpriteList.Add(leftLeg.FindChild("LeftLeg").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(rightLeg.FindChild("RightLeg").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(body.FindChild("Body").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(feathers.FindChild("Feathers").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Head").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Face").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Mouth").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(visor.FindChild("Visor").GetComponent<SpriteRenderer>());

        // Shield comes before sword in the fill pass, the reverse of the outline pass, where the
        // sword outline precedes the shield outline.
        m_pSpriteList.Add(shield.FindChild("Shield").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(sword.FindChild("Sword").GetComponent<SpriteRenderer>());

        // The health bar background is added before the bar itself, and both follow every
        // Commander sprite.
        var healthBarContainer = transform.FindChild("HealthBarContainer");
        m_pSpriteList.Add(healthBarContainer.FindChild("HealthBarBackground").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(healthBarContainer.FindChild("HealthBar").GetComponent<SpriteRenderer>());
    }
    #endregion
}
