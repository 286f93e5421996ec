/*
 * Adds the renderer at the nested path Spear/Spear to the inherited list.
 */
using UnityEngine;

public class SpearSpriteOrder : ChildSpritesOrder
{
    public override void Load()
    {
        
        m_pSpriteList.Add(transform.FindChild("Spear/Spear").GetComponent<SpriteRenderer>());
    }
}
