/*
 * Fills the inherited sprite list for the dwarf with eight renderers, starting with the axe and
 * ending with the hand; it adds no outline or health bar entries.
 */
using UnityEngine;

public class NightDwarfSpriteOrder : ChildSpritesOrder
{
    public override void Load()
    {
        Transform dwarf = transform.FindChild("Dwarf");

        Transform body = dwarf.FindChild("Body");
        Transform head = dwarf.FindChild("Head");
        m_pSpriteList.Add(dwarf.FindChild("Axe").GetComponent<SpriteRenderer>());
        // Paths like "Hair/Hair" reach a sprite child that has the same name as its parent part.
        m_pSpriteList.Add(body.FindChild("LeftLeg/LeftLeg").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("RightLeg/RightLeg").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(body.FindChild("Body").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Head").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Hair/Hair").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(head.FindChild("Eyes").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(dwarf.FindChild("Hand").GetComponent<SpriteRenderer>());
    }
}
