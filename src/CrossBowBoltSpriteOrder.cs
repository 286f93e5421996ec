/*
 * Adds one renderer, taken from the CrossBow child's same-named child.
 */
using UnityEngine;

public class CrossBowBoltSpriteOrder : ChildSpritesOrder
{
    public CrossBowBoltSpriteOrder() {

    }

    #region Methods

    public override void Load()
    {
        m_pSpriteList.Add(transform.FindChild("CrossBow/CrossBow").GetComponent<SpriteRenderer>());   
    }

    #endregion
}
