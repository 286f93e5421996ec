using UnityEngine;
using System.Collections.Generic;

#if UNITY_EDITOR
using UnityEditor;
#endif

public class BatteringRamPeasantSpriteOrder : SpriteOrderContainer
{
    public override List<Renderer> GetSpriteList()
    {
        List<Renderer> pSpriteList = new List<Renderer>();

        Transform pBasicEnemy = transform.FindChild("BasicEnemy");
        #region Outline

        Transform pBody = pBasicEnemy.FindChild("Body");
        //Left leg and right leg are each enemy have back facing outlines
        pSpriteList.Add(pBody.FindChild("BodyOutline").GetComponent<SpriteRenderer>());
        Transform pHead = pBasicEnemy.FindChild("Head");
        pSpriteList.Add(pHead.FindChild("HeadlineOutline").GetComponent<SpriteRenderer>());

        //BEHIND BODY PARTS
        //Order is somewhat important as we need to draw head behind face, and face behind hair.
        //+ Outlines are the back facing sprites which are always behind
        pSpriteList.Add(pBody.FindChild("LeftLeg/LeftLegOutline").GetComponent<SpriteRenderer>());
        pSpriteList.Add(pBody.FindChild("RightLeg/RightLegOutline").GetComponent<SpriteRenderer>());

        pSpriteList.Add(pBody.FindChild("LeftLeg/LeftLeg").GetComponent<SpriteRenderer>());
        pSpriteList.Add(pBody.FindChild("RightLeg/RightLeg").GetComponent<SpriteRenderer>());
        pSpriteList.Add(pBody.FindChild("Body").GetComponent<SpriteRenderer>());
        
        pSpriteList.Add(pHead.FindChild("Head").GetComponent<SpriteRenderer>());
        pSpriteList.Add(pHead.FindChild("Face").GetComponent<SpriteRenderer>());
        pSpriteList.Add(pHead.FindChild("Hair").GetComponent<SpriteRenderer>());

        //Left hand is always behind
        pSpriteList.Add(pBasicEnemy.FindChild("Hand").GetComponent<SpriteRenderer>());
        pSpriteList.Add(pBasicEnemy.FindChild("RightHand").GetComponent<SpriteRenderer>());
        //Children sprites Enemies are attached to enemy's hand transform
        //So they are always behind, no matter what order it is put in
        #endregion

        #region Health bar
        Transform pHealthBarContainer = transform.FindChild("HealthBarContainer");
        pSpriteList.Add(pHealthBarContainer.FindChild("HealthBarBackground").GetComponent<SpriteRenderer>());
        pSpriteList.Add(pHealthBarContainer.FindChild("HealthBar").GetComponent<SpriteRenderer>());
        #endregion
        return pSpriteList;
    }
}
