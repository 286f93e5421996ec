/*
 * Base for objects sorted by the Y of their bottom edge, which is the transform's Y minus a
 * distance set in Initialise, unless always-on-top is enabled. It also caches the ordered child
 * renderers from a ChildSpritesOrder component and stores a starting sort order.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class SortableSprite : PausableObject
{
    private float m_fDistToBottom;
    private List<Renderer> m_pChildSprites;
    private bool m_bAlwaysOnTop;

    private int m_iStartSortOrder;

    public virtual void Initialise(float fDistToBottom)
    {
        m_fDistToBottom = fDistToBottom;
    }

    public virtual Renderer GetRenderer()
    {
        return GetComponent<Renderer>();
    }

    public void SetAlwaysOnTop(bool bEnable)
    {
        m_bAlwaysOnTop = bEnable;
    }

    public float GetBottomYPos()
    {
        // Always-on-top returns float.MinValue instead; otherwise, a sprite at y 2 with a distance
        // of 0.5 gives 1.5.
        if(m_bAlwaysOnTop)
        {
            return float.MinValue;
        }
        return transform.position.y - m_fDistToBottom;
    }

    public List<Renderer> GetChildSprites()
    {
        // The list is built on the first call and reused afterwards; ClearSortingData sets it back
        // to null, so the next call rebuilds it.
        if(m_pChildSprites == null)
        {
            if(GetComponent<ChildSpritesOrder>() == null)
            {
                Debug.LogError(name + " has no sprite order");
            }
            m_pChildSprites = GetComponent<ChildSpritesOrder>().GetSpriteOrder();
        }

        return m_pChildSprites;
    }

    protected void ClearSortingData()
    {
        m_pChildSprites = null;
    }

    public void SetStartSortOrder(int iOrder)
    {
        m_iStartSortOrder = iOrder;
    }

    public int GetStartSortOrder()
    {
        return m_iStartSortOrder;
    }
}
