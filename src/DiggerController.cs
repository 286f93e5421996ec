/*
 * Drives a digger enemy as a repeating cycle of commands. Initialise sets up the base enemy, hooks
 * the dying event and the body and head trigger colliders, then calls CommandComplete to start the
 * first command. CommandComplete builds the command named at the current ORDER index, wires its
 * completion and wall-damage delegates back here, and advances the index with wraparound. Each
 * frame the current command updates unless paused, and animation events reach it through
 * SendMessageToCommand. On death the current command gets the die message before a
 * DiggerDieCommand replaces it, and the death animation's callback spawns coins and reports the
 * enemy dead.
 */
using UnityEngine;

public class DiggerController : EnemyBase {

    public const string DIGGER_DIE_MESSAGE = "DiggerDie";
    public const float ATTACK_OFFSET = 1.25f;

    private const float DIST_TO_BOTTOM_OF_ENEMY = 0.85f;

    DiggerCommandBase m_pCurrentCommand = null;
    int m_iCommandIndex = 0;

	public override void Initialise()
    {
        Initialise(DIST_TO_BOTTOM_OF_ENEMY, EnemyTypes.Digger);

        EnemyDying += DyingCallback;

        SetUpColliders();

        // This must come after setup, because UpdateEnemy dereferences m_pCurrentCommand, which
        // stays null until this first switch.
        CommandComplete();
    }

    void SetUpColliders()
    {
        EnemyColliderListener pColliders = transform.FindChild("Digger/Body").GetComponent<EnemyColliderListener>();
        pColliders.OnTrigger += this.OnTriggerEnter2D;

        pColliders = transform.FindChild("Digger/Head").GetComponent<EnemyColliderListener>();
        pColliders.OnTrigger += this.OnTriggerEnter2D;
    }

    protected override void UpdateEnemy(float fDeltaTime)
    {
        if(m_bIsPaused)
        {
            return;
        }

        m_pCurrentCommand.Update(fDeltaTime);
    }

    void SwitchCommand(DiggerCommandBase pNewCommand)
    {
        pNewCommand.CommandComplete += CommandComplete;
        pNewCommand.DamageWall += HitCastleWall;

        m_pCurrentCommand = pNewCommand;
    }

    void CommandComplete()
    {
        switch (DiggerCommands.ORDER[m_iCommandIndex])
        {
            case DiggerCommands.DIG:
                SwitchCommand(new DiggerMoveToWallCommand(transform, m_pAnimator, m_pEnemyStats));
                break;

            case DiggerCommands.ATTACK:
                SwitchCommand(new DiggerAttackCommand(transform, m_pAnimator, m_pEnemyStats));
                break;
        }

        IncreaseCommandIndex();
    }

    void IncreaseCommandIndex()
    {
        m_iCommandIndex++;

        if (m_iCommandIndex >= DiggerCommands.ORDER.Length)
        {
            m_iCommandIndex = 0;
        }
    }

    void DyingCallback(GameObject pEnemy)
    {
        m_pCurrentCommand.HandleMessage(DiggerController.DIGGER_DIE_MESSAGE);
        SwitchCommand(new DiggerDieCommand(m_pAnimator));
    }

    //Animation Call back
    public void EndDeathAnim()
    {
        CreateCoin(new Vector2(transform.position.x, transform.position.y), m_pEnemyStats.iCoins);
        EnemyDead(gameObject, EnemyTypes.Digger);
    }

    //This is so the commands can react to collisions in the animations.
    public void SendMessageToCommand(string strMessage)
    {
        m_pCurrentCommand.HandleMessage(strMessage);
    }
}
