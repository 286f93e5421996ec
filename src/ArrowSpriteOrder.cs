using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;
#endif

public class ArrowSpriteOrder : ChildSpritesOrder
{
    public override void Load()
    {
        m_pSpriteList.Add(transform.FindChild("Arrow/Arrow").GetComponent<SpriteRenderer>());
    }
}
