/*
 * Enables the player's body and head colliders only for levels that list potential colliders. When
 * one of them is triggered by a collider with a listed name, it plays the Hit animation trigger
 * and sound. The level is the one LevelData reports as being loaded.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerCollidersComponent
{
    private Transform m_pTrans = null;
    private Animator m_pAnimator = null;
    /// <summary>
    /// Collider names that count as hits for the current level.
    /// </summary>
    private List<string> m_pPotentialColliders = null;

    public PlayerCollidersComponent(Transform pTrans, Animator pAnim)
    {
        m_pTrans = pTrans;
        m_pAnimator = pAnim;

        m_pPotentialColliders = GetPotentialColliders();

        // With an empty list, the colliders are left as they are and no hit handler is attached.
        if(m_pPotentialColliders.Count > 0)
        {
            EnableColliders();
        }
    }

    private List<string> GetPotentialColliders()
    {
        int iLevelID = Singleton<LevelData>.Instance.GetLevelToLoadID();

        List<AllLevelData.Level> pLevels = AllLevelData.GetInstance().GetData();
        // The level ID is used directly as a list index, so IDs must match positions in
        // AllLevelData.
        AllLevelData.Level pLevel = pLevels[iLevelID];
        return pLevel.pPlayerColliders.pPotentialColliders;
    }

    private void EnableColliders()
    {
        // The child paths must exist; FindChild returns null otherwise and the GetComponent call
        // throws.
        Transform pBody = m_pTrans.FindChild("Player/Body");
        BoxCollider2D pBodyCollider = pBody.GetComponent<BoxCollider2D>();
        pBodyCollider.enabled = true;
        EnemyColliderListener pBodyListener = pBody.GetComponent<EnemyColliderListener>();
        pBodyListener.OnTrigger += PlayerHit;


        Transform pHead = m_pTrans.FindChild("Player/Head");
        CircleCollider2D pHeadCollider = pHead.GetComponent<CircleCollider2D>();
        pHeadCollider.enabled = true;
        EnemyColliderListener pHeadListener = pHead.GetComponent<EnemyColliderListener>();
        pHeadListener.OnTrigger += PlayerHit;
    }

    private void PlayerHit(Collider2D pCollider)
    {
        // Matches on the triggering collider's GameObject name; any other trigger is ignored.
        if (m_pPotentialColliders.Contains(pCollider.name))
        {
            m_pAnimator.SetTrigger("Hit");

            SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.PLAYER_HIT);
        }
    }
}
