/*
 * Spawns a battering ram in Init, then keeps adding a basic enemy or a dwarf at a random spawn
 * point after each gap of time. The command ends only when the ram raises EnemyDead; the
 * reinforcements play no part in completion.
 */
using System;
using UnityEngine;

public class CommanderCreateBatteringRamCommand : CommanderCommandBase
{
    private static readonly Vector2[] ENEMY_SPAWN_POINTS = new Vector2[]
    {
        new Vector2(21.5f, 1.4f),
        new Vector2(21.5f, -3f)
    };

    private static readonly Vector2 SPAWN_POS = new Vector2(22f, 0f);

    private float m_fTimeSinceLastSpawn;
    private float m_fGapBetweenEnemies;
    private BatteringRamEnemyPosition[] m_pPositions;
    private LevelCreator m_pLevel;

    public CommanderCreateBatteringRamCommand(BatteringRamEnemyPosition[] pPositions, float fGapBetweenEnemies)
    {
        m_pPositions = pPositions;
        m_fGapBetweenEnemies = fGapBetweenEnemies;
        m_pLevel = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator();
    }

    public override void Init()
    {
        BatteringRamController pBatteringRam = (BatteringRamController)m_pLevel.CreateAndSortEnemy(EnemyTypes.BatteringRam, SPAWN_POS.x, SPAWN_POS.y, string.Empty);
        if(pBatteringRam != null)
        {
            pBatteringRam.EnemyDead += BatteringRamKilled;
            // The ram gets the easy or hard position set chosen by the controller.
            pBatteringRam.CreateEnemies(m_pPositions);
            pBatteringRam.ProvideSetupBehaviour(new InitialSetUpDummy());
        }
    }

    public override void Update(float fDeltaTime)
    {
        m_fTimeSinceLastSpawn += fDeltaTime;
        if(m_fTimeSinceLastSpawn >= m_fGapBetweenEnemies)
        {
            // The timer restarts at 0 and drops any overshoot: with a gap of 1 and a total of
            // 1.02, the 0.02 is lost.
            m_fTimeSinceLastSpawn = 0;
            SpawnEnemy();
        }
    }

    private void SpawnEnemy()
    {
        // The int overload of Random.Range excludes its maximum, so the index is 0 or 1.
        Vector2 pSpawnPos = ENEMY_SPAWN_POINTS[UnityEngine.Random.Range(0, ENEMY_SPAWN_POINTS.Length)];
        EnemyBase pNewEnemy = null;
        // An even chance between a basic enemy and a dwarf.
        if(UnityEngine.Random.Range(0f, 1f) < 0.5f)
        {
            pNewEnemy = m_pLevel.CreateAndSortEnemy(EnemyTypes.BasicEnemy, pSpawnPos.x, pSpawnPos.y, string.Empty);
        }
        else
        {
            pNewEnemy = m_pLevel.CreateAndSortEnemy(EnemyTypes.Dwarf, pSpawnPos.x, pSpawnPos.y, string.Empty);
        }

        if(pNewEnemy != null)
        {
            pNewEnemy.ProvideSetupBehaviour(new InitialSetUpDummy());
        }
    }

    private void BatteringRamKilled(GameObject pEnemy, EnemyTypes eEnemyType)
    {
        //go onto next thing
        CommandComplete();
    } 
}
