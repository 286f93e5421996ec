/*
 * Adds the Fireball sprite, then Smoke, Debris and Debris2, in that order; a missing child makes
 * Load throw.
 */
using UnityEngine;

public class DragonFireballSpriteOrder
    : ChildSpritesOrder
{
    public DragonFireballSpriteOrder() : base()
    {

    }

    #region Methods
    public override void Load()
    {
        m_pSpriteList.Add(transform.FindChild("Fireball").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(transform.FindChild("Smoke").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(transform.FindChild("Debris").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(transform.FindChild("Debris2").GetComponent<SpriteRenderer>());
    }
    #endregion
}
