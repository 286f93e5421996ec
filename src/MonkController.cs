/*
 * Runs the monk enemy as a chain of command objects. Only m_pCurrentCommand gets Update calls and
 * forwarded messages, and when it raises CommandComplete the controller builds the next command
 * from MonkCommands.ORDER. Initialise must run before any update, since it creates the first
 * command, a walk toward x 20. Death replaces whatever command is running with MonkDieCommand. Of
 * the two End methods that finish removal, EndDeathAnim drops no coin and EndDissapearAnim drops
 * one.
 */
using UnityEngine;


public class MonkController : EnemyBase
{
    // *********************************************************
    public const string MONK_DIE_MESSAGE = "MonkDie";
    public const float ATTACK_REACH = 0.75f;
    private const float DIST_TO_BOTTOM_OF_ENEMY = 0.4f;
    // *********************************************************
    private MonkCommandBase m_pCurrentCommand;
    private int m_iCommandIndex;

    private LevelCreator m_pLevel;
    // *********************************************************
    public override void Initialise()
    {
        this.Initialise(DIST_TO_BOTTOM_OF_ENEMY, EnemyTypes.Monk);

        this.EnemyDying += DyingCallback;

        // The level is fetched once here because MonkDieCommand needs it later to wire projectile
        // wall damage.
        m_pLevel = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator();

        this.SetUpColliders();
        // The opening walk goes to x 20 at 1 unit per second, independent of the stats speed;
        // starting from x 25 it takes about 5 seconds.
        SwitchCommand(new MonkWalkToWallCommand(this.transform, 20.0f, 1.0f));
    }
    // *********************************************************
    private void SetUpColliders()
    {
        // Body and head are child trigger listeners, and both forward to the same
        // OnTriggerEnter2D, so a contact on either part is handled alike.
        EnemyColliderListener pBodyCollider = transform.FindChild("Monk/Body").GetComponent<EnemyColliderListener>();
        pBodyCollider.OnTrigger += OnTriggerEnter2D;

        EnemyColliderListener pHeadCollider = transform.FindChild("Monk/Head").GetComponent<EnemyColliderListener>();
        pHeadCollider.OnTrigger += OnTriggerEnter2D;
    }
    // *********************************************************
    protected override void UpdateEnemy(float fDeltaTime)
    {
        if (m_bIsPaused)
            return;

        m_pCurrentCommand.Update(fDeltaTime);
    }
    // *********************************************************
    private void SwitchCommand(MonkCommandBase pNewCommand)
    {
        // Each new command's completion event is tied to CommandComplete; the replaced command
        // simply stops receiving updates.
        pNewCommand.CommandComplete += CommandComplete;
        m_pCurrentCommand = pNewCommand;
    }
    // *********************************************************
    private void CommandComplete()
    {
        // Trace: the opening walk completes with index 0, giving WALK and index 1; that walk
        // completes giving COMPLETE, and the index wraps back to 0.
        string command = MonkCommands.ORDER[m_iCommandIndex];

        switch (command)
        {
            case MonkCommands.WALK:
                this.SwitchCommand(new MonkWalkCommand(transform, m_pEnemyStats));
            break;
            case MonkCommands.COMPLETE:
                this.SwitchCommand(new MonkCompleteCommand(m_pAnimator));
            break;
        }

        this.IncreaseCommandIndex();
    }
    // *********************************************************
    private void IncreaseCommandIndex()
    {
        m_iCommandIndex++;

        // The wrap keeps the index inside ORDER, which has two entries.
        if (m_iCommandIndex >= MonkCommands.ORDER.Length)
        {
            m_iCommandIndex = 0;
        }
    }
    // *********************************************************
    private void DyingCallback(GameObject pEnemy)
    {
        // The outgoing command receives the die message while it is still current, before
        // MonkDieCommand replaces it.
        m_pCurrentCommand.HandleMessage(MONK_DIE_MESSAGE);
        this.SwitchCommand(new MonkDieCommand(m_pAnimator, this.transform, m_pEnemySpeed, m_pEnemyStats, m_pLevel));
    }
    // *********************************************************
    public void EndDeathAnim()
    {
        this.EnemyDead(this.gameObject, EnemyTypes.Monk);
    }
    // *********************************************************
    public void EndDissapearAnim()
    {
        // Unlike EndDeathAnim, this path drops a coin at the monk's own position before reporting
        // it dead.
        this.CreateCoin(new Vector2(this.transform.position.x, this.transform.position.y), m_pEnemyStats.iCoins);   
        this.EnemyDead(this.gameObject, EnemyTypes.Monk);
    }
    // *********************************************************
    public void SendMessageToCommand(string strMessage)
    {
        // Messages go only to the current command; for example, ReleaseProjectiles reaches
        // MonkDieCommand once death has switched to it.
        m_pCurrentCommand.HandleMessage(strMessage);
    }
}
