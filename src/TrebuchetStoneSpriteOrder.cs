/*
 * Fills the inherited m_pSpriteList with a single entry, the SpriteRenderer on the Stone child.
 */
using UnityEngine;

public class TrebuchetStoneSpriteOrder : ChildSpritesOrder
{
    /* Public */

    public TrebuchetStoneSpriteOrder () {}

    public override void Load ()
    {
        m_pSpriteList.Add (transform.FindChild ("Stone").GetComponent <SpriteRenderer> ());
    }
}
