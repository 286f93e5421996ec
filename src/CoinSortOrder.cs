/*
 * Adds the coin's SpriteRenderer, then the MeshRenderers of AmountText's child AmountTextShadow
 * and of AmountText itself, in that order.
 */
using UnityEngine;

public class CoinSortOrder : ChildSpritesOrder
{
    public CoinSortOrder() : base()
    {

    }

    #region Methods

    public override void Load()
    {
        m_pSpriteList.Add(transform.FindChild("Coin").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(transform.FindChild("AmountText/AmountTextShadow").GetComponent<MeshRenderer>());
        m_pSpriteList.Add(transform.FindChild("AmountText").GetComponent<MeshRenderer>());
    }
    #endregion
}
