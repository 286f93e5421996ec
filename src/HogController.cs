/*
 * Drives the hog enemy as a chain of command objects. Initialise wires the hit and dying events,
 * hooks the body and head trigger listeners and the child dwarf, then starts with a walk-in
 * command. Each frame UpdateEnemy forwards to the current command unless the enemy is paused. When
 * a command raises CommandComplete, the next command is picked from HogCommands.ORDER at
 * m_iCommandIndex, and the index then advances and wraps. Dwarf death and hog death reach the
 * current command as messages, and hog death then replaces that command with a die command.
 */
using UnityEngine;

public class HogController : EnemyBase 
{
    public const string HOG_DIE_MESSAGE = "HogDie";
    public const string DWARF_DIE_MESSAGE = "DwarfDie";
    public const float ATTACK_OFFSET = 2.25f;

    /// <summary>
    /// Receives every update, hit and message. It is replaced only through SwitchCommand, which
    /// subscribes this controller to the new command's completion and wall-damage events.
    /// </summary>
    private HogCommandBase m_pCurrentCommand;
    /// <summary>
    /// Slot in HogCommands.ORDER for the next command to build. IncreaseCommandIndex keeps it
    /// between 0 and ORDER.Length - 1.
    /// </summary>
    private int m_iCommandIndex;
    private const float DIST_TO_BOTTOM_OF_ENEMY = 0.7f;
    /// <summary>
    /// Read when an attack command is built, so any attack started after the dwarf falls is built
    /// with false.
    /// </summary>
    private bool m_bDwarfAlive;

    public override void Initialise()
    {
        Initialise(DIST_TO_BOTTOM_OF_ENEMY, EnemyTypes.Hog);
        EnemyHit += HitCallback;
        EnemyDying += DyingCallback;
        m_bDwarfAlive = true;

        SetUpColliders();
        // The dwarf is found through the child path Hog/Dwarf and initialised here, so its
        // DwarfDead event reaches this hog.
        SetUpDwarfListenersAndInitialise();

        SwitchCommand(new HogWalkToAttackAreaCommand(transform, m_pAnimator, m_pMovementComponent));
    }

    public void HitCallback(WeaponTypes eWeapon, int iDamage)
    {
        m_pCurrentCommand.HogDamaged(iDamage);
    }

    private void SetUpDwarfListenersAndInitialise()
    {
        //Init dwarf and set up listeners

        HogDwarfController pDwarfController = transform.FindChild("Hog/Dwarf").GetComponent<HogDwarfController>();
        pDwarfController.Initialise();
        pDwarfController.DwarfDead += DwarfDead;
    }

    private void SetUpColliders()
    {
        EnemyColliderListener pListener = transform.FindChild("Hog/Body").GetComponent<EnemyColliderListener>();
        pListener.OnTrigger += OnTriggerEnter2D;
        pListener = transform.FindChild("Hog/Head").GetComponent<EnemyColliderListener>();
        pListener.OnTrigger += OnTriggerEnter2D;
    }

    protected override void UpdateEnemy(float fDeltaTime)
    {
        if(m_bIsPaused)
            return;

        //Update current command
        m_pCurrentCommand.Update(fDeltaTime);
    }

    private void SwitchCommand(HogCommandBase pNewCommand)
    {
        pNewCommand.CommandComplete += CommandComplete;
        pNewCommand.DamageWall += HitCastleWall;
        m_pCurrentCommand = pNewCommand;
    }

    private void CommandComplete()
    {
        // The slot is read before the index advances. For example, with index 0 the command named
        // ORDER[0] is built and the index becomes 1. A name that matches none of the three cases
        // leaves the current command in place, and Init is then called on that command.
        string strCurrentCommand = HogCommands.ORDER[m_iCommandIndex];

        switch(strCurrentCommand)
        {
            case("Run"):
                SwitchCommand(new HogRunCommand(transform, m_pEnemyStats));
                break;
            case("Attack"):
                SwitchCommand(new HogAttackCommand(transform, m_pAnimator, m_pEnemyStats, m_bDwarfAlive));
                break;
            case("Retreat"):
                SwitchCommand(new HogRetreatCommand(transform, m_pAnimator, m_pEnemyStats, m_pMovementComponent));
                break;
        }

        IncreaseCommandIndex();
        // Init runs after the switch and the index step, so the command starts while the index
        // already points at its successor.
        m_pCurrentCommand.Init();
    }

    private void IncreaseCommandIndex()
    {
        //Loop back to the beginning of the commands if we've reached the end
        m_iCommandIndex++;

        // With a 3-entry ORDER, index 2 becomes 3 here and wraps to 0.
        if(m_iCommandIndex >= HogCommands.ORDER.Length)
            m_iCommandIndex = 0;
    }

    private void DwarfDead()
    {
        // Cleared before the message is sent, so any attack command built from now on knows the
        // rider is gone.
        m_bDwarfAlive = false;
        
        //Handle messages
        m_pCurrentCommand.HandleMessage(DWARF_DIE_MESSAGE);

        //Trigger death anim
        m_pAnimator.SetBool("bDwarfDead", true);

        // Update kill counter
        StatisticsDataTypes.HogDwarfKnockOff sKnockOffData = new StatisticsDataTypes.HogDwarfKnockOff(1);
        // Adds one dwarf knock-off to the statistics controller on the main camera.
        Camera.main.GetComponent<StatisticsController>().UpdateData(sKnockOffData);
        
        // Update GameTracker
        Singleton<GameTracker>.Instance.SendEvent("DwarfKnockedOffHog", null);
        
    }

    /// <summary>
    /// The old command hears HogDie first so it can clear its own animator flags. A die command
    /// then replaces it, carrying the dwarf and the full HogDwarf statistics that decide the
    /// spawned dwarf's health.
    /// </summary>
    private void DyingCallback(GameObject pEnemy)
    {
        //Handle messages
        m_pCurrentCommand.HandleMessage(HOG_DIE_MESSAGE);

        HogDwarfController pDwarfController = transform.FindChild("Hog/Dwarf").GetComponent<HogDwarfController>();
        SwitchCommand(new HogDieCommand(transform, m_pAnimator, pDwarfController, Singleton<AllEnemyData>.Instance.GetEnemyData(EnemyTypes.HogDwarf)));
    }

    public void EndDeathAnim()
    {
        // Drops the hog's coin value at its current position before reporting it dead. This method
        // is public and is not called in this class.
        CreateCoin(new Vector2(transform.position.x, transform.position.y), m_pEnemyStats.iCoins);
        EnemyDead(gameObject, EnemyTypes.Hog);
    }

    public void SendMessageToCommand(string strMessage)
    {
        // Passes any string to the current command; this is how HogDieCommand receives SpawnDwarf.
        m_pCurrentCommand.HandleMessage(strMessage);
    }
}
