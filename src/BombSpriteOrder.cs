using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;
#endif

public class BombSpriteOrder : ChildSpritesOrder
{
    public override void Load()
    {
        Transform pBomb = transform.FindChild("BombPrefab");
        Transform pBoom = pBomb.FindChild("Boom");
        m_pSpriteList.Add(pBoom.FindChild("Background").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(pBoom.FindChild("Flash").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(pBomb.FindChild("Bomb").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(pBoom.FindChild("Shrapnel1").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(pBoom.FindChild("Shrapnel2").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(pBoom.FindChild("Shrapnel3").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(pBoom.FindChild("Shrapnel4").GetComponent<SpriteRenderer>());
    }
}
