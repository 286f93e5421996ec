/*
 * Adds the pint's outline renderer and then its filled renderer, both children of a Pint child.
 */
using UnityEngine;

public class PintSpriteOrder : ChildSpritesOrder
{
    public override void Load()
    {
        Transform pint = transform.FindChild("Pint");
        m_pSpriteList.Add(pint.FindChild("PintOutline").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(pint.FindChild("Pint").GetComponent<SpriteRenderer>());
    }
}
