/*
 * Controls a wizard enemy as a sequence of commands: it starts with a walk to the attack area, and
 * each time the current command completes it builds the next one from WizardCommands.ORDER,
 * wrapping back to the start. Whenever movement is blocked outside the stagger, approach and death
 * commands, it interrupts the current command and switches to a stagger. Dying switches to the
 * death command, and the death animation later calls EndDeathAnim to drop coins and report the
 * wizard dead. Animation events reach the active command through SendMessageToCommand.
 */
using UnityEngine;

public class WizardController : EnemyBase
{
    public const string WIZARD_DIE_MESSAGE = "WizardDie";

    private const float DIST_TO_BOTTOM_OF_ENEMY = 0.4f;

    private WizardCommandBase m_pCurrentCommand;
    private int m_iCommandIndex;

    private LevelCreator m_pLevel;

    public override void Initialise()
    {
        base.Initialise(DIST_TO_BOTTOM_OF_ENEMY, EnemyTypes.Wizard);
        
        EnemyDying += DyingCallback;

        m_pLevel = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator();
    }

    private void Start()
    {
        SwitchCommand(new WizardWalkToAttackAreaCommand(transform, m_pAnimator, m_pMovementComponent));
    }

    protected override void UpdateEnemy(float fDeltaTime)
    {
        if (m_bIsPaused)
        {
            return;
        }

        // The die message is reused here so the current command stops its animation before the
        // stagger replaces it.
        if (!(m_pCurrentCommand is WizardStaggerCommand) && !(m_pCurrentCommand is WizardWalkToAttackAreaCommand) && !(m_pCurrentCommand is WizardDieCommand) && !m_pMovementComponent.CanMove())
        {
            m_pCurrentCommand.HandleMessage(WIZARD_DIE_MESSAGE);
            SwitchCommand(new WizardStaggerCommand(m_pAnimator, m_pMovementComponent));
        }

        m_pCurrentCommand.Update(fDeltaTime);
    }

    private void SwitchCommand(WizardCommandBase pNewCommand)
    {
        // A stagger's completion also lands in CommandComplete, so after a stagger the wizard
        // resumes from the next entry in ORDER.
        m_pCurrentCommand = pNewCommand;
        m_pCurrentCommand.CommandComplete += CommandComplete;
    }

    private void CommandComplete()
    {
        // The index points at the next command to run; after the approach finishes, index 0 gives
        // TELEPORT and the index then moves to 1.
        string strCommandType = WizardCommands.ORDER[m_iCommandIndex];

        switch(strCommandType)
        {
            case WizardCommands.WALK:
                SwitchCommand(new WizardWalkCommand(transform, m_pAnimator, m_pEnemyStats, m_pMovementComponent));
                break;

            case WizardCommands.ATTACK:
                SwitchCommand(new WizardAttackCommand(transform, m_pAnimator, m_pEnemyStats, m_pLevel));
                break;

            case WizardCommands.TELEPORT:
                SwitchCommand(new WizardTeleportCommand(transform, m_pAnimator));
                break;
        }

        IncreaseCommandIndex();
    }

    private void IncreaseCommandIndex()
    {
        m_iCommandIndex++;

        if (m_iCommandIndex >= WizardCommands.ORDER.Length)
        {
            m_iCommandIndex = 0;
        }
    }

    private void DyingCallback(GameObject pEnemy)
    {
        m_pCurrentCommand.HandleMessage(WIZARD_DIE_MESSAGE);
        SwitchCommand(new WizardDieCommand(m_pAnimator));
    }

    public void EndDeathAnim()
    {
        CreateCoin.Invoke(new Vector2(transform.position.x - 1, transform.position.y), m_pEnemyStats.iCoins);

        EnemyDead.Invoke(gameObject, EnemyTypes.Wizard);
    }

    public void SendMessageToCommand(string strMessage)
    {
        m_pCurrentCommand.HandleMessage(strMessage);
    }
}
