/*
 * Spawns one enemy of the configured type through the current level creator, then gives it a dummy
 * setup behaviour.
 */
using UnityEngine;

public class TutorialSpawnEnemyAction : TutorialAction
{
    public const string TUTORIAL_SPAWN_TYPE = "SpawnEnemy";
    private EnemyTypes m_eEnemyType;
    private static Vector2 SPAWN_POS = new Vector2(16.0f, 0.0f);

    public TutorialSpawnEnemyAction(EnemyTypes eEnemyType)
    {
        m_eEnemyType = eEnemyType;
    }

    public override void DoAction(object pParams)
    { 
        LevelController pController = Camera.main.GetComponent<LevelController>();

        // The spawn position is always (16, 0), and a null result is skipped.
        EnemyBase pEnemy = pController.GetCurrentLevelCreator().CreateAndSortEnemy(m_eEnemyType, SPAWN_POS.x, SPAWN_POS.y, string.Empty);

        if (pEnemy != null)
        {
            pEnemy.ProvideSetupBehaviour(new InitialSetUpDummy());
        }
    }

    public EnemyTypes GetEnemyType()
    {
        return m_eEnemyType;
    }
}
