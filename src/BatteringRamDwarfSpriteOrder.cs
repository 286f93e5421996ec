using UnityEngine;
using System.Collections.Generic;

#if UNITY_EDITOR
using UnityEditor;
#endif

public class BatteringRamDwarfSpriteOrder : SpriteOrderContainer
{
    public override List<Renderer> GetSpriteList()
    {
        List<Renderer> pSpriteList = new List<Renderer>();
        Transform pDwarf = transform.FindChild("Dwarf");
        #region Outline

        Transform pBody = pDwarf.FindChild("Body");
        //Left leg and right leg are each enemy have back facing outlines
        pSpriteList.Add(pBody.FindChild("BodyOutline").GetComponent<SpriteRenderer>());
        Transform pHead = pDwarf.FindChild("Head");
        pSpriteList.Add(pHead.FindChild("HeadOutline").GetComponent<SpriteRenderer>());

        //BEHIND BODY PARTS
        //Order is somewhat important as we need to draw head behind face, and face behind hair.
        //+ Outlines are the back facing sprites which are always behind
        pSpriteList.Add(pBody.FindChild("LeftLeg/LeftLegOutline").GetComponent<SpriteRenderer>());
        pSpriteList.Add(pBody.FindChild("RightLeg/RightLegOutline").GetComponent<SpriteRenderer>());
        pSpriteList.Add(pHead.FindChild("Hair/HairOutline").GetComponent<SpriteRenderer>());
        //Left hand is always behind
        pSpriteList.Add(pDwarf.FindChild("LeftHand").GetComponent<SpriteRenderer>());

        pSpriteList.Add(pBody.FindChild("LeftLeg/LeftLeg").GetComponent<SpriteRenderer>());
        pSpriteList.Add(pBody.FindChild("RightLeg/RightLeg").GetComponent<SpriteRenderer>());
        pSpriteList.Add(pBody.FindChild("Body").GetComponent<SpriteRenderer>());
        
        pSpriteList.Add(pHead.FindChild("Head").GetComponent<SpriteRenderer>());
        pSpriteList.Add(pHead.FindChild("Hair/Hair").GetComponent<SpriteRenderer>());
        pSpriteList.Add(pHead.FindChild("Eyes").GetComponent<SpriteRenderer>());

        //Right side Sprites
        pSpriteList.Add(pDwarf.FindChild("Hand").GetComponent<SpriteRenderer>());
		#endregion
		
        return pSpriteList;
    }
}
