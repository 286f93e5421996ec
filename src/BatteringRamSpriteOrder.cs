using UnityEngine;
using System.Collections.Generic;

#if UNITY_EDITOR
using UnityEditor;
#endif

public class BatteringRamSpriteOrder : ChildSpritesOrder
{
    public override void Load()
    {
        Transform pPositions = transform.FindChild("Positions");
        m_pSpriteList.Add(pPositions.FindChild("TopPos1").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(pPositions.FindChild("TopPos2").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(pPositions.FindChild("TopPos3").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(pPositions.FindChild("TopPos4").GetComponent<SpriteRenderer>());
        for(int i = 0; i < 4; ++i)
        {
            Transform pOccupant = pPositions.FindChild("TopPos" + (i + 1));
            if(pOccupant.childCount > 0)
            {
                //All order container has the same composition, no matter who
                m_pSpriteList.AddRange(pOccupant.GetChild(0).GetComponent<SpriteOrderContainer>().GetSpriteList());
            }
        }
        m_pSpriteList.Add(transform.FindChild("BatteringRam").GetComponent<SpriteRenderer>());
        for(int i = 0; i < 4; ++i)
        {
            Transform pOccupant = pPositions.FindChild("BottomPos" + (i + 1));
            if(pOccupant.childCount > 0)
            {
                //All order container has the same composition, no matter who
                m_pSpriteList.AddRange(pOccupant.GetChild(0).GetComponent<SpriteOrderContainer>().GetSpriteList());
            }
        }
        m_pSpriteList.Add(pPositions.FindChild("BottomPos1").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(pPositions.FindChild("BottomPos2").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(pPositions.FindChild("BottomPos3").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(pPositions.FindChild("BottomPos4").GetComponent<SpriteRenderer>());
    }
}
