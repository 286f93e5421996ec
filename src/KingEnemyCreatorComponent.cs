using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Handles the creation of ThroneKnights
/// </summary>
public class KingEnemyCreatorComponent
{
    private Transform m_pTrans;                             // Transform of king
    private List<GameObject> m_pAliveEnemies;               // List of enemies that are currently alive
    private KingActivityCommandComponent m_pCommands;       // Reference to King's command component component

    // Callback for when all enemies are dead
    public Action OnAllEnemiesDead = delegate { };

    // Callback to sorter to clear all data relating to ThroneKnights so
    // that they will load into the sorting grid correctly
    public Action ClearSortingData = delegate { };

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="pTrans">King's transform</param>
    public KingEnemyCreatorComponent(Transform pTrans)
    {
        m_pTrans = pTrans;
        m_pAliveEnemies = new List<GameObject>();
    }

    /// <summary>
    /// Used by KingController to create it's two ThroneKnights
    /// </summary>
    public void CreateEnemies()
    {
        CreateKnight("KingAndThrone/Throne/EnemyContainer/Front", "bFront");         //Create front Knight
        CreateKnight("KingAndThrone/Throne/EnemyContainer/Back", "bBack");           //Create back Knight
    }

    /// <summary>
    /// Creates throne knights
    /// </summary>
    /// <param name="strParent">Parent of enemy (to align Z ordering of body parts)</param>
    /// <param name="strAnimPos">Animator position for ThroneKnight</param>
    private void CreateKnight(string strParent, string strAnimPos)
    {
        // Get level controller and request knight
        LevelController pController = Camera.main.GetComponent<LevelController>();
        // The knight is created and sorted by the level creator; if it returns null, the knight is
        // skipped and never counted as alive.
        EnemyBase pEnemy = pController.GetCurrentLevelCreator().CreateAndSortEnemy(EnemyTypes.ThroneKnight, 0, 0, string.Empty);

        // Set enemy's up
        if (pEnemy != null)
        {
            // The death subscription comes before the knight is added to the list, so EnemyKilled
            // can remove it later.
            pEnemy.EnemyDying += EnemyKilled;
            Transform pParent = m_pTrans.FindChild(strParent);
            // Passing false keeps the knight's local transform, placing it relative to the
            // container so its Z ordering follows the throne.
            pEnemy.transform.SetParent(pParent, false);
            (pEnemy as ThroneKnightController).SetAnimatorPosition(strAnimPos);
            m_pAliveEnemies.Add(pEnemy.gameObject);
        }
    }

    /// <summary>
    /// Gets called when a ThroneKnight dies. Removes from list and calls
    /// OnAllEnemiesDead if the list is empty
    /// </summary>
    /// <param name="pEnemy">Enemy object killed</param>
    private void EnemyKilled(GameObject pEnemy)
    {
        // The sorting data is cleared on every knight death, not only on the last one.
        ClearSortingData();
        m_pAliveEnemies.Remove(pEnemy);
        // When no knight could be created, the count is already zero but this is never called, so
        // the pattern changes only through the health threshold.
        if (m_pAliveEnemies.Count <= 0)
        {
            OnAllEnemiesDead();
        }
    }

    /// <summary>
    /// Gets list of a alive enemy objects
    /// </summary>
    /// <returns>Alive enemies</returns>
    public List<GameObject> GetAliveEnemies()
    {
        return m_pAliveEnemies;
    }

    /// <summary>
    /// Sets whether the Throne Knights are idle over communication with 
    /// animator
    /// </summary>
    public void SetIdle(bool bIdle)
    {
        foreach (GameObject pEnemy in m_pAliveEnemies)
        {
            pEnemy.GetComponent<ThroneKnightController>().SetIdle(bIdle);
        }
    }
}
