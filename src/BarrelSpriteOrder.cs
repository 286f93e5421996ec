using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;
#endif

public class BarrelSpriteOrder : ChildSpritesOrder
{
    public override void Load()
    {
        Transform pBarrel = transform.FindChild("Barrel");
        m_pSpriteList.Add(pBarrel.FindChild("BarrelOutline").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(pBarrel.FindChild("Barrel").GetComponent<SpriteRenderer>());
    }
}
