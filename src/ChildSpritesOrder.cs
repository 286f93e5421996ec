using UnityEngine;
using System.Collections.Generic;

#if UNITY_EDITOR
using UnityEditor;
#endif

public class ChildSpritesOrder : MonoBehaviour
{
    protected List<Renderer> m_pSpriteList;

    public void Initialise()
    {
        m_pSpriteList = new List<Renderer>();
    }

    public virtual void Load()
    {
        m_pSpriteList.Add(GetComponent<Renderer>());
    }

    public List<Renderer> GetSpriteOrder()
    {
        Initialise();
        Load();
        return m_pSpriteList;
    }
}
