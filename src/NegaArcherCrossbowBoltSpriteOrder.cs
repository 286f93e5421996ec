/*
 * Adds one renderer, from a nested child of the same name, to the inherited list.
 */
using UnityEngine;

public class NegaArcherCrossbowBoltSpriteOrder : ChildSpritesOrder
{
    public override void Load()
    {

        m_pSpriteList.Add(transform.FindChild("NegaArcherCrossBow/NegaArcherCrossBow").GetComponent<SpriteRenderer>());
    }
}
