/*
 * Runs the executioner as one command at a time. It starts by walking, then cycles through
 * ExecutionerCommands.ORDER as each command reports completion, with stagger and death able to cut
 * in. Animation messages reach the current command through SendMessageToCommand, and a die
 * command, once set, is never replaced.
 */
using UnityEngine;

public class ExecutionerController : EnemyBase
{
    public const string FORCE_COMPLETE = "ExecutionerDie";
    public const float ATTACK_REACH = 0.75f;

    private const float DIST_TO_BOTTOM_OF_ENEMY = 0.4f;

    private ExecutionerCommandBase m_pCurrentCommand;

    private int m_iCommandIndex;
    
    public override void Initialise()
    {
        Initialise(DIST_TO_BOTTOM_OF_ENEMY, EnemyTypes.Executioner);

        EnemyDying += DyingCallback;

        // Hits land on the child Executioner's collider, so its listener forwards them to the
        // inherited trigger handler.
        EnemyColliderListener enemy = transform.FindChild("Executioner").GetComponent<EnemyColliderListener>();
        enemy.OnTrigger += OnTriggerEnter2D;
    }

    private void Start()
    {
        SwitchCommand(new ExecutionerWalkToAttackAreaCommand(transform, m_pAnimator, m_pMovementComponent));
    }

    protected override void UpdateEnemy(float fDeltaTime)
    {
        if (m_bIsPaused)
        {
            return;
        }

        // Any command other than walking or staggering is interrupted while knockback or stagger
        // blocks movement, and stagger takes over until movement resumes.
        if (!(m_pCurrentCommand is ExecutionerStaggerCommand) && !(m_pCurrentCommand is ExecutionerWalkToAttackAreaCommand) && !m_pMovementComponent.CanMove())
        {
            m_pCurrentCommand.HandleMessage(FORCE_COMPLETE);
            SwitchCommand(new ExecutionerStaggerCommand(m_pAnimator, m_pMovementComponent));
        }

        m_pCurrentCommand.Update(fDeltaTime);
    }
    
    private void SwitchCommand(ExecutionerCommandBase pNewCommand)
    {
        // Death is final: no later switch replaces the die command.
        if (m_pCurrentCommand != null && m_pCurrentCommand is ExecutionerDieCommand)
        {
            return;
        }

        if (pNewCommand.CanExecute())
        {
            pNewCommand.CommandComplete += CommandComplete;
            pNewCommand.DamageWall += HitCastleWall;
            pNewCommand.Init();
            m_pCurrentCommand = pNewCommand;
        }
        else
        {
            // A command that cannot start is skipped at once by moving on to the next step.
            CommandComplete();
        }
    }

    /// <summary>
    /// Trace from index 0: walking ends, so Jump starts and the index becomes 1. The jump ends, so
    /// Attack is tried and the index returns to 0. If the executioner is out of reach, Jump starts
    /// again.
    /// </summary>
    private void CommandComplete()
    {
        string strCommand = ExecutionerCommands.ORDER[m_iCommandIndex];
        // The index is advanced before the switch, so a command that cannot start has already
        // been passed and the index points at the step after the one that starts.
        IncreaseCommandIndex();

        switch (strCommand)
        {
            case ExecutionerCommands.ATTACK:
                SwitchCommand(new ExecutionerAttackCommand(transform, m_pAnimator, m_pEnemyStats, m_pMovementComponent));
                break;
            case ExecutionerCommands.JUMP:
                SwitchCommand(new ExecutionerJumpForwardCommand(transform, m_pAnimator));
                break;
        }
    }

    private void IncreaseCommandIndex()
    {
        m_iCommandIndex++;

        if (m_iCommandIndex >= ExecutionerCommands.ORDER.Length)
        {
            m_iCommandIndex = 0;
        }
    }

    /// <summary>
    /// The running command is told to stop its animation before the die command is set.
    /// </summary>
    private void DyingCallback(GameObject pEnemy)
    {
        m_pCurrentCommand.HandleMessage(FORCE_COMPLETE);
        SwitchCommand(new ExecutionerDieCommand(m_pAnimator));
    }

    public void EndDeathAnim()
    {
        // The coin, worth the stats' coin count, appears one unit left of the executioner before
        // EnemyDead is raised.
        CreateCoin(new Vector2(transform.position.x - 1f, transform.position.y), m_pEnemyStats.iCoins);
        EnemyDead(gameObject, EnemyTypes.Executioner);
    }

    public void SendMessageToCommand(string strMessage)
    {
        m_pCurrentCommand.HandleMessage(strMessage);
    }
}
