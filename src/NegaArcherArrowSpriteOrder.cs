/*
 * Adds the single renderer at a two-level child path to the inherited list.
 */
using UnityEngine;

public class NegaArcherArrowSpriteOrder : ChildSpritesOrder
{
    public override void Load()
    {
        m_pSpriteList.Add(transform.FindChild("NegaArcherArrow/NegaArcherArrow").GetComponent<SpriteRenderer>());
    }
}
