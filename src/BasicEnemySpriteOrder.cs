using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;
#endif

public class BasicEnemySpriteOrder : ChildSpritesOrder
{
    public override void Load()
    {
        Transform pBasicEnemy = transform.FindChild("BasicEnemy");
        #region Outline

        Transform pBody = pBasicEnemy.FindChild("Body");
        //Left leg and right leg are each enemy have back facing outlines
        m_pSpriteList.Add(pBody.FindChild("BodyOutline").GetComponent<SpriteRenderer>());
        Transform pHead = pBasicEnemy.FindChild("Head");
        m_pSpriteList.Add(pHead.FindChild("HeadlineOutline").GetComponent<SpriteRenderer>());

        //BEHIND BODY PARTS
        //Order is somewhat important as we need to draw head behind face, and face behind hair.
        //+ Outlines are the back facing sprites which are always behind
        m_pSpriteList.Add(pBody.FindChild("LeftLeg/LeftLegOutline").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(pBody.FindChild("RightLeg/RightLegOutline").GetComponent<SpriteRenderer>());

        m_pSpriteList.Add(pBody.FindChild("LeftLeg/LeftLeg").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(pBody.FindChild("RightLeg/RightLeg").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(pBody.FindChild("Body").GetComponent<SpriteRenderer>());
        
        m_pSpriteList.Add(pHead.FindChild("Head").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(pHead.FindChild("Face").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(pHead.FindChild("Hair").GetComponent<SpriteRenderer>());

        //Left hand is always behind
        m_pSpriteList.Add(pBasicEnemy.FindChild("Hand").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(pBasicEnemy.FindChild("Pitchfork").GetComponent<SpriteRenderer>());
        //Children sprites Enemies are attached to enemy's hand transform
        //So they are always behind, no matter what order it is put in
        #endregion
        #region Health bar
        Transform pHealthBarContainer = transform.FindChild("HealthBarContainer");
        m_pSpriteList.Add(pHealthBarContainer.FindChild("HealthBarBackground").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(pHealthBarContainer.FindChild("HealthBar").GetComponent<SpriteRenderer>());
        #endregion
    }
}
