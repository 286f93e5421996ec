/*
 * Holds enemies back until they come near the play area. Each enemy is switched off at
 * construction and tracked with its own X position, which each UpdateActiveEnemies call moves left
 * by frame time times that enemy's speed modifier. Once a tracked X drops below 51.5, the enemy is
 * switched on, placed at that X with its own Y, passed to EnemyAddToSortRequest and dropped from
 * tracking.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EnemiesActiveController
{
    public class AliveEnemy
    {
        public EnemyBase pEnemyScript;
        public float fXPos;

        public AliveEnemy(EnemyBase pEnemyScript, float fXPos)
        {
            this.pEnemyScript = pEnemyScript;
            this.fXPos = fXPos;
        }
    }

    private List<AliveEnemy> m_pDisabledEnemies;

    /// <summary>
    /// The empty default handler lets UpdateActiveEnemies raise this with no subscriber.
    /// </summary>
    public Action<SortableSprite> EnemyAddToSortRequest = (a) => { };

    public EnemiesActiveController(List<EnemyBase> pEnemies)
    {
        CreateInitialEnemyList(pEnemies);
    }

    private void CreateInitialEnemyList(List<EnemyBase> pEnemies)
    {
        m_pDisabledEnemies = new List<AliveEnemy>();

        for (int i = 0; i < pEnemies.Count; i++)
        {
            m_pDisabledEnemies.Add(new AliveEnemy(pEnemies[i], pEnemies[i].transform.position.x));
            pEnemies[i].gameObject.SetActive(false);
        }
    }

    public void UpdateActiveEnemies()
    {
        List<AliveEnemy> enemiesToMove = new List<AliveEnemy>();

        for (int i = 0; i < m_pDisabledEnemies.Count; i++)
        {
            if (m_pDisabledEnemies[i].fXPos < 51.5f)
            {
                enemiesToMove.Add(m_pDisabledEnemies[i]);
                m_pDisabledEnemies[i].pEnemyScript.gameObject.SetActive(true);

                Transform enemyTransform = m_pDisabledEnemies[i].pEnemyScript.transform;
                enemyTransform.position = new Vector2(m_pDisabledEnemies[i].fXPos, enemyTransform.position.y);

                EnemyAddToSortRequest(m_pDisabledEnemies[i].pEnemyScript);
            }
        }

        // Removal waits for a second pass so the first loop's indices stay valid while it scans.
        for (int i=0; i< enemiesToMove.Count; i++)
        {
            m_pDisabledEnemies.Remove(enemiesToMove[i]);
        }

        UpdateMovement();
    }

    private void UpdateMovement()
    {
        for (int i=0; i< m_pDisabledEnemies.Count; i++)
        {
            // The modifier comes from the enemy's speed controller, which EnemyBase.Initialise
            // creates, so enemies need initialising first. With modifier 1, an X of 52 falls below
            // 51.5 after just over half a second.
            float fSpeedModifier = m_pDisabledEnemies[i].pEnemyScript.GetSpeedModifier();
            m_pDisabledEnemies[i].fXPos -= (1f * Time.deltaTime * fSpeedModifier);
        }
    }
}
