/*
 * Adds the one renderer at ThroneArrow/ThroneArrow to the inherited list.
 */
using UnityEngine;

public class ThroneArrowSpriteOrder : ChildSpritesOrder
{
    public override void Load()
    {
        m_pSpriteList.Add(transform.FindChild("ThroneArrow/ThroneArrow").GetComponent<SpriteRenderer>());
    }
}
