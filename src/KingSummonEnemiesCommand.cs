/*
 * Summons enemies while the king plays a summon animation. Construction sets bSummon and puts the
 * enemy creator into idle. Each SummonEnemies message creates one enemy of the given type at each
 * of the three fixed points through the current level creator. AnimationComplete undoes both flags
 * and completes, while KingDying or ForceQuit undo them without completing.
 */
using UnityEngine;

/* Command class. Init is called before the class is seeded into the update loop */
public class KingSummonEnemiesCommand : KingCommandBase
{
  private const string ANIMATION_COMPLETE = "AnimationComplete";
  private const string SUMMON_ENEMIES = "SummonEnemies";

  private Animator m_pAnimator;
  private EnemyTypes m_eEnemyType;
  private KingEnemyCreatorComponent m_pEnemies;

  /// <summary>
  /// There are three spawn points, so each SummonEnemies message adds up to three enemies.
  /// </summary>
  private Vector2[] m_pEnemyPositions = new Vector2[]{
      new Vector2(21f, -0.4f),
      new Vector2(23.5f, -2.04f),
      new Vector2(23.5f, 1.42f)
    };

  public KingSummonEnemiesCommand(Animator pAnimator, EnemyTypes eEnemyType, KingEnemyCreatorComponent pEnemies) : base()
  {
    m_pAnimator = pAnimator;
    m_eEnemyType = eEnemyType;
    m_pEnemies = pEnemies;
    m_pAnimator.SetBool("bSummon", true);
    pEnemies.SetIdle(true);
  }

  public override void Update(float fDeltaTime)
  {
  }

  private void CreateEnemies()
  {
    LevelController pController = Camera.main.GetComponent<LevelController>();

    foreach (Vector2 pPos in m_pEnemyPositions)
    {
      EnemyBase pEnemy = pController.GetCurrentLevelCreator().CreateAndSortEnemy(m_eEnemyType, pPos.x, pPos.y, string.Empty);
      // Null results are skipped, and each created enemy gets a dummy set-up behaviour.
      if (pEnemy != null)
      {
        pEnemy.ProvideSetupBehaviour(new InitialSetUpDummy());
      }
    }
  }

  private void Complete()
  {
    m_pAnimator.SetBool("bSummon", false);
    m_pEnemies.SetIdle(false);
    CommandComplete();
  }

  public override void HandleMessage(string strMessage, object pParams)
  {
    switch (strMessage)
    {
      case SUMMON_ENEMIES:
        CreateEnemies();
        break;
      case ANIMATION_COMPLETE:
        Complete();
        break;
      case "KingDying":
      case "ForceQuit":
        m_pAnimator.SetBool("bSummon", false);
        m_pEnemies.SetIdle(false);
        break;
    }
  }
}
