/*
 * Adds two entries, the flame sprite before the arrow sprite, both found under the Arrow child.
 */
using UnityEngine;

public class FlameArrowSpriteOrder : ChildSpritesOrder
{
    public FlameArrowSpriteOrder() : base()
    {

    }

    #region Methods
    public override void Load()
    {
        m_pSpriteList.Add(transform.FindChild("Arrow/Flame").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(transform.FindChild("Arrow/Arrow").GetComponent<SpriteRenderer>());
    }
    #endregion
}
