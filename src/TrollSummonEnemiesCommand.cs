/*
 * Plays the troll's summon animation and relies on animation messages to drive it: "SummonEnemies"
 * spawns one enemy of the chosen type at each of three fixed positions through the current level
 * creator, and "AnimationComplete" clears the flag and ends the command. Update does nothing, so
 * the command ends only on that message.
 */
using UnityEngine;

public class TrollSummonEnemiesCommand : TrollCommandBase 
{
    private const string SUMMON_ENEMIES = "SummonEnemies";

    private Animator m_pAnimator;
    private EnemyTypes m_eEnemyType;

    private Vector2[] m_pEnemyPositions =
    {
        new Vector2(20,-0.4f),
        new Vector2(22.5f,-2.04f),
        new Vector2(22.5f,1.42f)
    };

    public TrollSummonEnemiesCommand(Animator pAnimator, EnemyTypes eEnemyType)
    {
        m_pAnimator = pAnimator;
        m_eEnemyType = eEnemyType;

        m_pAnimator.SetBool("bSummon", true);
    }

    public override void Update(float fDeltaTime)
    {
      
    }

    private void CreateEnemies()
    {
        LevelController pLevelController = Camera.main.GetComponent<LevelController>();

        foreach (Vector2 pPos in m_pEnemyPositions)
        {
            EnemyBase pNewEnemy = pLevelController.GetCurrentLevelCreator().CreateAndSortEnemy(m_eEnemyType, pPos.x, pPos.y, string.Empty);

            // Positions where the level creator returns no enemy are skipped; each enemy that is
            // created is given an InitialSetUpDummy as its setup behaviour.
            if (pNewEnemy != null)
            {
                pNewEnemy.ProvideSetupBehaviour(new InitialSetUpDummy());
            }
        }
    }

    private void Complete()
    {
        ClearUp();
        CommandComplete();
    }

    public override void HandleMessage(string strMessage, string strParams)
    {
        switch (strMessage)
        {
            case SUMMON_ENEMIES:
                CreateEnemies();
                break;

            case "AnimationComplete":
                Complete();
                break;
        }
    }

    public override void ClearUp()
    {
        m_pAnimator.SetBool("bSummon", false);
    }
}
