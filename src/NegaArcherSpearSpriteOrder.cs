/*
 * Adds the renderer of one direct child to the inherited list.
 */
using UnityEngine;

public class NegaArcherSpearSpriteOrder : ChildSpritesOrder
{
    public override void Load()
    {
        m_pSpriteList.Add(transform.FindChild("NegaArcherSpear").GetComponent<SpriteRenderer>());
    }
}
