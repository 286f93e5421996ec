/*
 * Runs the commander boss as a loop of command objects. Start calls CommandComplete with no
 * command yet. That method reads the command name at the current pattern and command indices,
 * builds the command and hooks its completion back into itself, then advances the indices and
 * calls Init. Damage updates a health-driven progress component, and a switch of pattern order
 * resets the indices and force-quits the running command. Five trebuchets spawned at start are
 * shared with the trebuchet commands.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CommanderController : EnemyBase
{
    public const string COMMANDER_DAMAGED = "CommanderDamaged";
    public const string COMMANDER_DYING = "CommanderDying";
    public const string ANIMATION_COMPLETE = "AnimationComplete";
    public const string FORCE_QUIT_COMMAND = "ForceQuitCommand";

    private const string DEATH_ANIM_ENEDED = "DeathAnimEnded";

    /// <summary>
    /// Trebuchet commands index the list from 0 to this count minus 1 and compare completion counts
    /// to it. The fire patterns therefore need at least this many rows.
    /// </summary>
    public const int TREBUCHETS = 5;

    private const float DIST_TO_BOTTOM_OF_ENEMY = 0.4f;

    private CommanderCommandBase m_pCurrentCommand;
    private int m_iPatternIndex;
    private int m_iCommandIndex;
    private CommanderProgressComponent m_pProgress;
    private CommanderPatternOrderBase m_pCurrentPattern;
    private List<TrebuchetController> m_pTrebuchets;

    public override void Initialise()
    {
        Initialise(DIST_TO_BOTTOM_OF_ENEMY, EnemyTypes.Commander);
        // Full health is read from the health component here, so the base Initialise call must
        // come first. Later health fractions are measured against this value.
        m_pProgress = new CommanderProgressComponent(m_pHealth.GetHealth());
        EnemyHit += CommanderHit;
        EnemyDying += DyingCallback;
        m_pCurrentPattern = m_pProgress.GetCurrentPattern();

        CreateTrebuchets();
        SetUpColliders();
    }

    void Start()
    {
        // With no command yet, this starts the first command of the first attack pattern in the
        // start order.
        CommandComplete();
    }

    private void CreateTrebuchets()
    {
        List<TrebuchetController> pTrebuchets = new List<TrebuchetController>();
        LevelController pLevelController = Camera.main.GetComponent<LevelController>();
        for(int iIndex = 0; iIndex < TREBUCHETS; iIndex++)
        {
            // Enum.Parse needs the names InitialPos1 to InitialPos5 in TrebuchetPosition and
            // throws ArgumentException otherwise.
            TrebuchetPosition ePos = (TrebuchetPosition)Enum.Parse(typeof(TrebuchetPosition), "InitialPos" + (iIndex + 1));
            Vector2 pPos = TrebuchetPositions.POSITIONS[(int)ePos];
            TrebuchetController pEnemy = (TrebuchetController)pLevelController.GetCurrentLevelCreator().CreateAndSortEnemy(EnemyTypes.Trebuchet, pPos.x, pPos.y, string.Empty);
            // A failed spawn is left out, but the trebuchet commands index all five slots, so they
            // rely on every spawn succeeding.
            if(pEnemy != null)
            {
                pTrebuchets.Add(pEnemy);
            }
        }
        m_pTrebuchets = pTrebuchets;
    }

    private void CommanderHit(WeaponTypes eWeapon, int iDamage)
    {
        // Progress updates before the pattern check below, so the check sees the new health band.
        // The forwarded damage is what lets ChargeRun cancel.
        m_pProgress.Update(m_pHealth.GetHealth());
        m_pCurrentCommand.HandleMessage(COMMANDER_DAMAGED, iDamage);

        CommanderPatternOrderBase pNextPattern = m_pProgress.GetCurrentPattern();
        // The progress component only makes a new order object when the band changes, so reference
        // inequality means a real switch.
        if(pNextPattern != m_pCurrentPattern)
        {
            m_pAnimator.SetBool("bShield", false);
            // The new pattern and indices are set first: the force-quitted command may call
            // CommandComplete, which then starts the new pattern's first step.
            m_iPatternIndex = 0;
            m_iCommandIndex = 0;
            m_pCurrentPattern = pNextPattern;
            m_pCurrentCommand.HandleMessage(FORCE_QUIT_COMMAND, null);
        }
    }

    private void SetUpColliders()
    {
        EnemyColliderListener[] pListenerObjs = GetComponentsInChildren<EnemyColliderListener>();
        foreach (EnemyColliderListener pListener in pListenerObjs)
        {
            pListener.OnTrigger += OnTriggerEnter2D;
        }
    }

    protected override void UpdateEnemy(float fDeltaTime)
    {
        if(m_bIsPaused)
        {
            return;
        }

        // Pausing skips this call, so moves, waits and spawn timers stop.
        m_pCurrentCommand.Update(fDeltaTime);
    }

    private void SwitchCommand(CommanderCommandBase pNewCommand)
    {
        // The command's completion and wall-damage events report back into this controller.
        pNewCommand.CommandComplete += CommandComplete;
        pNewCommand.DamageWall += HitCastleWall;
        m_pCurrentCommand = pNewCommand;
    }

    private void CommandComplete()
    {
        // Example: pattern index 1 and command index 2 read the third command of the second attack
        // pattern in the current order.
        CommanderCommands eCommand = m_pCurrentPattern.GetPatternOrder()[m_iPatternIndex].GetCommandOrder()[m_iCommandIndex];
        switch(eCommand)
        {
            case CommanderCommands.MoveToCharge:
                SwitchCommand(new CommanderMoveCommand(m_pAnimator, transform, CommanderPosition.CentreBack));
                break;
            case CommanderCommands.Charge:
                SwitchCommand(new CommanderChargeCommand(m_pAnimator, new EnemyTypes[] { EnemyTypes.Dwarf, EnemyTypes.BasicEnemy, EnemyTypes.BasicEnemy, EnemyTypes.BasicEnemy, EnemyTypes.Dwarf }, CommanderPositions.CHARGE_POSITIONS_FIVE));
                break;
            case CommanderCommands.ChargeEasy:
                SwitchCommand(new CommanderChargeCommand(m_pAnimator, new EnemyTypes[] { EnemyTypes.BasicEnemy, EnemyTypes.BasicEnemy }, CommanderPositions.CHARGE_POSITIONS_EASY_PEASANTS));
                break;
            case CommanderCommands.ChargeMedium:
                SwitchCommand(new CommanderChargeCommand(m_pAnimator, new EnemyTypes[] { EnemyTypes.Dwarf, EnemyTypes.Dwarf, EnemyTypes.Dwarf, EnemyTypes.Dwarf, EnemyTypes.Dwarf, EnemyTypes.Dwarf }, CommanderPositions.CHARGE_POSITIONS_MEDIUM_DWARVES));
                break;
            case CommanderCommands.ChargeHard:
                SwitchCommand(new CommanderChargeCommand(m_pAnimator, new EnemyTypes[] { EnemyTypes.Knight, EnemyTypes.BasicEnemy, EnemyTypes.BasicEnemy, EnemyTypes.BasicEnemy, EnemyTypes.Knight }, CommanderPositions.CHARGE_POSITIONS_FIVE));
                break;
            case CommanderCommands.ChargeKnights:
                SwitchCommand(new CommanderChargeCommand(m_pAnimator, new EnemyTypes[] { EnemyTypes.Knight, EnemyTypes.Knight }, CommanderPositions.CHARGE_POSITIONS_TWO, CommanderChargeCommand.KNIGHT_SPEED));
                break;
            case CommanderCommands.ChargeRunEasy:
                SwitchCommand(new CommanderChargeRunCommand(m_pAnimator, transform, CommanderChargeRunCommand.EASY_SPEED));
                break;
            case CommanderCommands.ChargeRunMedium:
                SwitchCommand(new CommanderChargeRunCommand(m_pAnimator, transform, CommanderChargeRunCommand.MEDIUM_SPEED));
                break;
            case CommanderCommands.ChargeRunHard:
                SwitchCommand(new CommanderChargeRunCommand(m_pAnimator, transform, CommanderChargeRunCommand.HARD_SPEED));
                break;
            case CommanderCommands.ChargeRunKnights:
                SwitchCommand(new CommanderChargeRunCommand(m_pAnimator, transform, CommanderChargeCommand.KNIGHT_SPEED));
                break;
            case CommanderCommands.Attack:
                SwitchCommand(new CommanderAttackCommand(m_pAnimator, transform, m_pEnemyStats));
                break;
            case CommanderCommands.CreateBatteringRamEasy:
                // The second argument is the gap between reinforcement spawns: 2 for easy, 1 for
                // hard.
                SwitchCommand(new CommanderCreateBatteringRamCommand(BatteringRamEnemyPosition.EASY_POSITIONS, 2f));
                break;
            case CommanderCommands.CreateBatteringRamHard:
                SwitchCommand(new CommanderCreateBatteringRamCommand(BatteringRamEnemyPosition.HARD_POSITIONS, 1f));
                break;
            case CommanderCommands.MoveToShield:
                SwitchCommand(new CommanderMoveCommand(m_pAnimator, transform, CommanderPosition.Shield));
                break;
            case CommanderCommands.MoveToBehindKnights:
                SwitchCommand(new CommanderMoveCommand(m_pAnimator, transform, CommanderPosition.BehindKnight));
                break;
            case CommanderCommands.StartShield:
                SwitchCommand(new CommanderStartShieldingCommand(m_pAnimator, transform));
                break;
            case CommanderCommands.EndShield:
                SwitchCommand(new CommanderExitShieldCommand(m_pAnimator, transform));
                break;
            case CommanderCommands.MoveTrebuchetForward:
                SwitchCommand(new CommanderMoveTrebuchetForwardCommand(m_pTrebuchets));
                break;
            case CommanderCommands.MoveTrebuchetBackard:
                SwitchCommand(new CommanderMoveTrebuchetBackwardCommand(m_pTrebuchets));
                break;
            case CommanderCommands.TrebuchetShootPatternEasy:
                SwitchCommand(new CommanderTrebuchetShootPatternCommand(m_pTrebuchets, TrebuchetFirePatterns.EASY));
                break;
            case CommanderCommands.TrebuchetShootPatternHard:
                SwitchCommand(new CommanderTrebuchetShootPatternCommand(m_pTrebuchets, TrebuchetFirePatterns.HARD));
                break;
            case CommanderCommands.Wait:
                SwitchCommand(new CommanderWaitCommand(1));
                break;
        }

        // Indices move before Init because StartShield, EndShield and an off-position Attack call
        // CommandComplete from Init. This method then re-enters at once and must read the next
        // command, not the same one again.
        IncreaseCommandIndex();
        m_pCurrentCommand.Init();
    }

    private void IncreaseCommandIndex()
    {
        m_iCommandIndex++;
        // Example: in an attack pattern of three commands, index 2 steps to the next pattern at
        // command 0. Past the last pattern the order wraps to pattern 0, so the loop never ends on
        // its own.
        if(m_iCommandIndex >= m_pCurrentPattern.GetPatternOrder()[m_iPatternIndex].GetCommandOrder().Length)
        {
            m_iPatternIndex++;
            if(m_iPatternIndex >= m_pCurrentPattern.GetPatternOrder().Length)
            {
                m_iPatternIndex = 0;
            }
            m_iCommandIndex = 0;
        }
    }

    public void SendMessageToCommand(string strMessage)
    {
        switch(strMessage)
        {
            case DEATH_ANIM_ENEDED:
                // Coins drop one unit below the commander once the death animation reports its
                // end.
                CreateCoin(new Vector2(transform.position.x, transform.position.y - 1), m_pEnemyStats.iCoins);
                EnemyDead(gameObject, EnemyTypes.Commander);
                break;
            default:
                // Other strings, such as AnimationComplete or AttackWall, go to the current
                // command, which ignores any it does not handle.
                m_pCurrentCommand.HandleMessage(strMessage, null);
                break;
        }
    }

    private void DyingCallback(GameObject pEnemy)
    {
        m_pAnimator.SetBool("bShield", false);
        // The old command gets the dying message first so it can clear its animation flags. The
        // die command then replaces it without Init, and since it never raises CommandComplete,
        // the loop stops.
        m_pCurrentCommand.HandleMessage(COMMANDER_DYING, null);
        SwitchCommand(new CommanderDieCommand(m_pAnimator, m_pTrebuchets));
    }
}
