/*
 * Starts a charge: the constructor sets the charge flag and spawns the enemies at once, before
 * Init. Enemy i goes to position i, so the position array must be at least as long as the type
 * array, or the loop throws IndexOutOfRangeException. The command ends when the charge animation
 * completes, or with a fail trigger when it is force-quit.
 */
using UnityEngine;

public class CommanderChargeCommand : CommanderCommandBase
{
    public const float KNIGHT_SPEED = 0.75f;

    private Vector2[] m_pEnemyPositions;
    private EnemyTypes[] m_pEnemiesToSpawn;
    private int m_iDamageTaken;
    private Animator m_pAnimator;
    private float m_fEnemyMoveSpeed;

    public CommanderChargeCommand(Animator pAnim, EnemyTypes[] pEnemiesToSpawn, Vector2[] pEnemyPositions, float fEnemyMoveSpeed = -1)
    {
        m_pEnemiesToSpawn = pEnemiesToSpawn;
        m_pEnemyPositions = pEnemyPositions;
        m_pAnimator = pAnim;
        m_fEnemyMoveSpeed = fEnemyMoveSpeed;
        pAnim.SetBool("bCharge", true);
        CreateEnemies();
    }

    public override void Update(float fDeltaTime)
    {

    }

    private void CreateEnemies()
    {
        LevelController pLevelController = Camera.main.GetComponent<LevelController>();
        for(int iIndex = 0; iIndex < m_pEnemiesToSpawn.Length; iIndex++)
        {
            // CreateAndSortEnemy may return null; that slot is skipped and the loop goes on.
            EnemyBase pEnemy = pLevelController.GetCurrentLevelCreator().CreateAndSortEnemy(m_pEnemiesToSpawn[iIndex], m_pEnemyPositions[iIndex].x, m_pEnemyPositions[iIndex].y, string.Empty);
            if(pEnemy != null)
            {
                pEnemy.ProvideSetupBehaviour(new InitialSetUpDummy());

                // -1 is the optional argument's "keep default speed" value; the controller passes
                // KNIGHT_SPEED (0.75) only for ChargeKnights.
                if(m_fEnemyMoveSpeed != -1)
                {
                    SetEnemyUpdateSpeed(pEnemy);
                }
            }
        }
    }

    private void SetEnemyUpdateSpeed(EnemyBase pEnemy)
    {
        AllEnemyData.EnemyStatistics pStats = pEnemy.GetStats().Copy();
        pStats.fSpeed = m_fEnemyMoveSpeed;
        pEnemy.SetStats(pStats);
    }

    public override void HandleMessage(string strMessage, object pParams)
    {
        switch(strMessage)
        {
            case CommanderController.ANIMATION_COMPLETE:
                m_pAnimator.SetBool("bCharge", false);
                CommandComplete();
                break;
            case CommanderController.FORCE_QUIT_COMMAND:
                m_pAnimator.SetBool("bCharge", false);
                m_pAnimator.SetTrigger("ChargeFail");
                CommandComplete();
                break;
            // Unlike force-quit, nothing completes here, because DyingCallback replaces this
            // command with the die command itself.
            case CommanderController.COMMANDER_DYING:
                m_pAnimator.SetBool("bCharge", false);
                m_pAnimator.SetTrigger("ChargeFail");
                break;
        }
    }
}
