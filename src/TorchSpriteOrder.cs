/*
 * Adds the torch renderer and then the flame renderer, both direct children of this object.
 */
using UnityEngine;

public class TorchSpriteOrder : ChildSpritesOrder
{
    public override void Load()
    {
        m_pSpriteList.Add(transform.FindChild("Torch").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(transform.FindChild("Flame").GetComponent<SpriteRenderer>());
    }
}
