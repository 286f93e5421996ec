/*
 * Adds the full and then the half pumpkin renderers, both direct children of this object.
 */
using UnityEngine;

public class PumpkinSpriteOrder : ChildSpritesOrder
{
    public override void Load()
    {
        m_pSpriteList.Add(transform.FindChild("FullPumpkin").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(transform.FindChild("HalfPumpkin").GetComponent<SpriteRenderer>());

    }
}
